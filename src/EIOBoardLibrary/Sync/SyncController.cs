namespace EIOBoardLibrary.Sync
{
    public static class SyncController
    {
        /// <summary>
        /// The sync service in use; the program's start sets it.
        /// </summary>
        public static ISync ISync { get; set; }
    }
}
