namespace EIOBoardLibrary.Sync
{
    /// <summary>
    /// A service that synchronizes with the board server.
    /// </summary>
    public interface ISync
    {
        GlobalLibrary.SynchronizationInterface SyncType { get; }

        /// <summary>
        /// Sends a mail through the service, with fileName attached unless it is empty.
        /// </summary>
        void SendEmail(string toAddress, string subject, string body, string fileName);
    }
}
