namespace EIOBoardLibrary
{
    /// <summary>
    /// The state that the board program and its applets share.
    /// </summary>
    public static class EIOBoardData
    {
        public static DASettings DASettings { get; set; }

        /// <summary>
        /// Set once the program is ending; nothing new is opened after that.
        /// </summary>
        public static bool IsClosing { get; set; }

        /// <summary>
        /// The account name of the board user; null while logged out.
        /// </summary>
        public static string LoggedInUser { get; set; }

        /// <summary>
        /// The board control that the board window holds.
        /// </summary>
        public static object BoardUC { get; set; }

        /// <summary>
        /// The program's services, handed on to its applets.
        /// </summary>
        public static IEIOBoardActions EIOBoardActions { get; set; }

        public static bool IsLoggedIn()
        {
            return !string.IsNullOrEmpty(LoggedInUser);
        }

        public static bool IsLoggedOut()
        {
            return !IsLoggedIn();
        }

        /// <summary>
        /// True when a sync service is set and, where checkLogin asks for it, the user is logged in.
        /// Nothing here asks the user anything, so showMessage changes nothing.
        /// </summary>
        public static bool CheckSyncInterface(bool showMessage, bool checkLogin)
        {
            return Sync.SyncController.ISync != null && (!checkLogin || IsLoggedIn());
        }

        /// <summary>
        /// Tells the program data that the program is ending.
        /// </summary>
        public static void ApplicationClosing()
        {
            IsClosing = true;
        }
    }
}
