using System;
using System.Drawing;
using System.Windows.Forms;

using EIOBoardLibrary;

using Microsoft.Win32;

namespace EIOBoard
{
    /// <summary>
    /// The board window: the toolbar items' controls in its main menu, its toolbar and the toolbar's
    /// "More" drop-down, the board itself, and the user's status below.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            EIOBoardData.BoardUC = boardPanel;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            RefreshToolBar(sender, e);
        }

        /// <summary>
        /// Puts every item's controls in place, the "More" drop-down last, and refreshes them.
        /// </summary>
        public void RefreshToolBar(object sender, EventArgs e)
        {
            mainMenuStrip.Items.Clear();
            toolStrip.Items.Clear();
            moreToolStripDropDownButton.DropDownItems.Clear();
            foreach (ToolStripItemClass item in ToolStripItemClass.Items)
            {
                if (item.ToolStripMainMenuItem != null)
                {
                    mainMenuStrip.Items.Add((ToolStripItem)item.ToolStripMainMenuItem.Control);
                }
                if (item.ToolStripButton != null)
                {
                    toolStrip.Items.Add((ToolStripItem)item.ToolStripButton.Control);
                }
                if (item.ToolStripMoreMenuItem != null)
                {
                    moreToolStripDropDownButton.DropDownItems.Add((ToolStripItem)item.ToolStripMoreMenuItem.Control);
                }
            }
            toolStrip.Items.Add(moreToolStripDropDownButton);
            ToolStripItemClass.RefreshList(false);
        }

        public void DisplayMyStatus(string caption, string toolTip)
        {
            myStatusLabel.Text = caption;
            myStatusLabel.ToolTipText = toolTip;
        }

        /// <summary>
        /// The registry key that keeps the window's place and state.
        /// </summary>
        private static string WindowStateKey
        {
            get
            {
                return string.Format("{0}\\MainForm", EIOBoardData.EIOBoardActions.RootResgitryKey);
            }
        }

        /// <summary>
        /// Keeps the window's state and its normal place, also while it is minimized or maximized.
        /// </summary>
        public void SaveWindowState()
        {
            Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            Registry.SetValue(WindowStateKey, "Left", bounds.Left);
            Registry.SetValue(WindowStateKey, "Top", bounds.Top);
            Registry.SetValue(WindowStateKey, "Width", bounds.Width);
            Registry.SetValue(WindowStateKey, "Height", bounds.Height);
            Registry.SetValue(WindowStateKey, "WindowState", (int)WindowState);
        }

        /// <summary>
        /// Restores the kept place and state; nothing changes when none was kept.
        /// </summary>
        public void LoadWindowState()
        {
            object left = Registry.GetValue(WindowStateKey, "Left", null);
            if (left == null)
            {
                return;
            }
            Bounds = new Rectangle((int)left, (int)Registry.GetValue(WindowStateKey, "Top", 0)
                , (int)Registry.GetValue(WindowStateKey, "Width", Width), (int)Registry.GetValue(WindowStateKey, "Height", Height));
            WindowState = (FormWindowState)(int)Registry.GetValue(WindowStateKey, "WindowState", 0);
        }
    }
}
