/*
 * Exercises the board window and its toolbar through the static Board helpers: which controls each
 * data-file item gets, how buttons resize on refresh, how clicks open and close the board, and the
 * warning window, status label, saved bounds and toolbar rebuild. xUnit builds a new instance for
 * every test, so the constructor's Board.Reset runs before each one. The tests then read or change
 * static state such as EIOBoardActions.MainForm, EIOBoardData.LoggedInUser and
 * ToolStripItemClass.Items. Because that state is shared, the assembly attribute turns off
 * parallel test runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EIOBoardLibrary;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EIOBoard.Tests
{
    /// <summary>
    /// The board window and its toolbar, started as Program starts them.
    /// </summary>
    public class BoardWindowTests
    {
        /// <summary>
        /// Runs once per test, because xUnit creates a fresh instance of the class for every test
        /// method.
        /// </summary>
        public BoardWindowTests()
        {
            Board.Reset();
        }

        [Fact]
        public void ItemsFromTheDataFileGetTheirControls()
        {
            // Messages has both a toolbar button and a main-menu entry.
            ToolStripItemClass messages = Board.Item("Messages");
            Assert.IsType<ToolStripButton>(messages.ToolStripButton.Control);
            Assert.IsType<ToolStripMenuItem>(messages.ToolStripMainMenuItem.Control);
            // Status gets a split button on the toolbar and no main-menu entry.
            Assert.IsType<ToolStripSplitButton>(Board.Item("Status").ToolStripButton.Control);
            Assert.Null(Board.Item("Status").ToolStripMainMenuItem);
            // Notepad's toolbar control is a menu item rather than a button.
            Assert.IsType<ToolStripMenuItem>(Board.Item("Notepad").ToolStripButton.Control);
            Assert.IsType<ToolStripMenuItem>(Board.Item("Web Site").ToolStripMoreMenuItem.Control);
            ToolStripItemClass calculator = Board.Item("Calculator");
            // Calculator has neither a toolbar control nor a More-menu control, only a main-menu
            // entry carrying its text.
            Assert.Null(calculator.ToolStripButton);
            Assert.Null(calculator.ToolStripMoreMenuItem);
            Assert.Equal("Calculator", ((ToolStripItem)calculator.ToolStripMainMenuItem.Control).Text);
            MainForm form = EIOBoardActions.MainForm;
            // The toolbar keeps the data-file order and ends with the More drop-down.
            Assert.Equal(new string[] { "Messages", "Status", "Notepad", "Web Site", "More" }, Board.Texts(form.toolStrip.Items));
            // The More drop-down repeats the toolbar items, without itself.
            Assert.Equal(new string[] { "Messages", "Status", "Notepad", "Web Site" }, Board.Texts(form.moreToolStripDropDownButton.DropDownItems));
            // The main menu holds only the items that have a main-menu entry.
            Assert.Equal(new string[] { "Messages", "Calculator" }, Board.Texts(form.mainMenuStrip.Items));
        }

        [Fact]
        public void RefreshSizesButtonsFromShowLargeButtons()
        {
            // A spacer item with toolbar and More-menu controls is added to the shared static list
            // so a refresh reaches it. The finally block removes it so later tests do not see it.
            ToolStripItemClass plain = new ToolStripItemClass();
            plain.Type = GlobalLibrary.ToolStripItemType.Spacer;
            plain.ShowInToolBar = true;
            plain.ToolStripButton = new ToolStripControlAppItem(false, new ToolStripButton());
            plain.ToolStripMoreMenuItem = new ToolStripControlAppItem(false, new ToolStripMenuItem());
            ToolStripItemClass.Items.Add(plain);
            ToolStripItem applet = (ToolStripItem)Board.Item("Messages").ToolStripButton.Control;
            ToolStripItem button = (ToolStripItem)plain.ToolStripButton.Control;
            try
            {
                EIOBoardData.DASettings.ShowLargeButtons = true;
                // This action refreshes the buttons, which reads ShowLargeButtons.
                Board.Actions.EnableChattingButtons(true);
                // In large mode the plain button gets a fixed 90 by 55 size with the image above
                // the text. The Messages control keeps AutoSize and an unscaled image.
                Assert.Equal(new Size(90, 55), button.Size);
                Assert.Equal(TextImageRelation.ImageAboveText, button.TextImageRelation);
                Assert.Equal(ToolStripItemImageScaling.None, applet.ImageScaling);
                Assert.True(applet.AutoSize);
                Assert.False(button.AutoSize);
                // The Messages entry in the More menu takes a fixed 143 by 22 size.
                Assert.Equal(new Size(143, 22), ((ToolStripItem)Board.Item("Messages").ToolStripMoreMenuItem.Control).Size);

                EIOBoardData.DASettings.ShowLargeButtons = false;
                // A different action refreshes again. With the flag off, the button goes back to
                // image before text, SizeToFit scaling and AutoSize.
                Board.Actions.EnableDisableSearchButton(true);
                Assert.Equal(TextImageRelation.ImageBeforeText, button.TextImageRelation);
                Assert.Equal(ToolStripItemImageScaling.SizeToFit, button.ImageScaling);
                Assert.True(button.AutoSize);
            }
            finally
            {
                ToolStripItemClass.Items.Remove(plain);
            }
        }

        [Fact]
        public void ClickOpensAndClosesTheBoard()
        {
            MainForm first = EIOBoardActions.MainForm;
            // Passing true while the board is shown keeps the same form.
            Board.Actions.OnEIOBoardButtonClicked(true);
            Assert.Same(first, EIOBoardActions.MainForm);
            Assert.True(Board.Actions.IsBoardVisible);
            // Passing false while the board is shown closes it and disposes the form.
            Board.Actions.OnEIOBoardButtonClicked(false);
            Assert.True(first.IsDisposed);
            Assert.False(Board.Actions.IsBoardVisible);
            // With no logged-in user, a click does not open the board.
            EIOBoardData.LoggedInUser = null;
            Board.Actions.OnEIOBoardButtonClicked(false);
            Assert.False(Board.Actions.IsBoardVisible);
            EIOBoardData.LoggedInUser = "tester";
            // Once a user is logged in, a click opens a new form.
            Board.Actions.OnEIOBoardButtonClicked(false);
            Assert.NotSame(first, EIOBoardActions.MainForm);
            Assert.True(Board.Actions.IsBoardVisible);
            // Clicks nested in the opening are dropped and leave the guard to the opening call.
            Board.Actions.OnEIOBoardButtonClicked(false);
            EventHandler<HelperLibrary.EventArgs<ToolStripItemClass>> nested = null;
            nested = delegate
            {
                // The handler unsubscribes first, so it runs only once and does not react to later
                // refreshes.
                ToolStripItemClass.OnRefresh -= nested;
                Board.Actions.OnEIOBoardButtonClicked(false);
                Board.Actions.OnEIOBoardButtonClicked(false);
            };
            ToolStripItemClass.OnRefresh += nested;
            // This opening raises OnRefresh, so the handler's two clicks arrive during the
            // opening, and the board still ends up visible.
            Board.Actions.OnEIOBoardButtonClicked(false);
            Assert.True(Board.Actions.IsBoardVisible);
        }

        [Fact]
        public void WarningWindowOpensOnlyWhileRunningAndLoggedIn()
        {
            // Neither a closing program nor a missing user opens a window.
            EIOBoardData.IsClosing = true;
            Board.Actions.OpenWarningSysTray();
            EIOBoardData.IsClosing = false;
            EIOBoardData.LoggedInUser = null;
            Board.Actions.OpenWarningSysTray();
            Assert.Null(Board.Open<WarningSysTrayForm>());
            EIOBoardData.LoggedInUser = "tester";
            Board.Actions.OpenWarningSysTray();
            WarningSysTrayForm first = Board.Open<WarningSysTrayForm>();
            Assert.True(first.Visible);
            // A second call while the window is open reuses it.
            Board.Actions.OpenWarningSysTray();
            Assert.Same(first, Board.Open<WarningSysTrayForm>());
            first.Close();
            // Once the window has been closed, the next call creates a new one.
            Board.Actions.OpenWarningSysTray();
            Assert.NotSame(first, Board.Open<WarningSysTrayForm>());
            Assert.True(Board.Open<WarningSysTrayForm>().Visible);
        }

        [Fact]
        public void ActivateMainFormActsOnlyOnAShownBoard()
        {
            // Activation shows the form that Reset left in place.
            Board.Actions.ActivateMainForm();
            Assert.True(Board.Actions.IsBoardVisible);
            EIOBoardActions.MainForm.Close();
            // With no main form, activation does not create one.
            EIOBoardActions.MainForm = null;
            Board.Actions.ActivateMainForm();
            Assert.Null(EIOBoardActions.MainForm);
        }

        [Fact]
        public void StatusIsShownWithItsToolTip()
        {
            // The first argument becomes the label text and the second becomes its tooltip.
            Board.Actions.DisplayMyStatus("In a meeting", "Back at three");
            Assert.Equal("In a meeting", EIOBoardActions.MainForm.myStatusLabel.Text);
            Assert.Equal("Back at three", EIOBoardActions.MainForm.myStatusLabel.ToolTipText);
        }

        [Fact]
        public void SavedPlaceComesBack()
        {
            MainForm form = EIOBoardActions.MainForm;
            form.Bounds = new Rectangle(40, 50, 500, 300);
            // The bounds are saved, moved, then loaded back to the saved rectangle.
            Board.Actions.MainFormSaveState();
            form.Bounds = new Rectangle(10, 10, 400, 250);
            Board.Actions.MainFormLoadState();
            Assert.Equal(new Rectangle(40, 50, 500, 300), form.Bounds);
        }

        [Fact]
        public void RefreshToolBarPutsTheControlsBack()
        {
            MainForm form = EIOBoardActions.MainForm;
            // The toolbar is emptied and Notepad renamed, so the refresh must rebuild it from the
            // items using their current text.
            form.toolStrip.Items.Clear();
            ToolStripItemClass notepad = Board.Item("Notepad");
            notepad.Text = "Editor";
            try
            {
                Board.Actions.RefreshToolBar(this, EventArgs.Empty);
                Assert.Equal(new string[] { "Messages", "Status", "Editor", "Web Site", "More" }, Board.Texts(form.toolStrip.Items));
            }
            finally
            {
                // Restores the name on the shared item.
                notepad.Text = "Notepad";
            }
        }
    }
}
