using System;
using System.Windows.Forms;

using EIOBoardLibrary;
using EIOBoardLibrary.Sync;

namespace EIOBoard
{
    internal static class Program
    {
        /// <summary>
        /// The board program: the board window runs until it is closed.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run(EIOBoardActions.MainForm);
        }

        /// <summary>
        /// Reads the settings, logs the current user in, sets the sync service, hands the one
        /// EIOBoardActions on to applets, loads the toolbar items and opens the board. Call it once:
        /// every EIOBoardActions adds its handlers to the items' static events.
        /// </summary>
        internal static void Start()
        {
            EIOBoardData.DASettings = new DASettings();
            // There is no sign-in service here: the account name is the board user.
            EIOBoardData.LoggedInUser = Environment.UserName;
            SyncController.ISync = new Stubs.BoardServerSync();
            EIOBoardData.EIOBoardActions = new EIOBoardActions();
            ToolStripItemClass.RefreshList(true);
            EIOBoardData.EIOBoardActions.OnEIOBoardButtonClicked(true);
        }
    }
}
