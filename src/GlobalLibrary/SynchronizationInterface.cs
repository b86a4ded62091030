namespace GlobalLibrary
{
    /// <summary>
    /// The service that synchronizes with the board server.
    /// </summary>
    public enum SynchronizationInterface
    {
        DAEIOBoard
    }
}
