using System;

namespace HelperLibrary
{
    /// <summary>
    /// Event arguments that carry one value, the object the event is about.
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T tag)
        {
            Tag = tag;
        }

        public T Tag { get; private set; }
    }
}
