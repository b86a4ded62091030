namespace HelperLibrary
{
    /// <summary>
    /// A value in a box, so that it can be shared, changed in place and locked on.
    /// </summary>
    public class Object<T>
    {
        public Object(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }
}
