using System.Collections.Generic;
using System.Windows.Forms;

using EIOBoardLibrary;

namespace EIOBoard.Tests
{
    /// <summary>
    /// The program, started once as Program starts it: every EIOBoardActions adds handlers to
    /// static events, so there is one for all tests.
    /// </summary>
    internal static class Board
    {
        static Board()
        {
            Program.Start();
        }

        public static EIOBoardActions Actions
        {
            get
            {
                return (EIOBoardActions)EIOBoardData.EIOBoardActions;
            }
        }

        /// <summary>
        /// Logged in, not closing, small buttons, and the board shown.
        /// </summary>
        public static void Reset()
        {
            EIOBoardData.LoggedInUser = "tester";
            EIOBoardData.IsClosing = false;
            EIOBoardData.DASettings.ShowLargeButtons = false;
            Actions.OnEIOBoardButtonClicked(true);
        }

        public static ToolStripItemClass Item(string text)
        {
            return ToolStripItemClass.Items.Find(delegate(ToolStripItemClass item) { return item.Text == text; });
        }

        public static T Open<T>() where T : Form
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is T)
                {
                    return (T)form;
                }
            }
            return null;
        }

        public static string[] Texts(ToolStripItemCollection items)
        {
            List<string> texts = new List<string>();
            foreach (ToolStripItem item in items)
            {
                texts.Add(item.Text);
            }
            return texts.ToArray();
        }
    }
}
