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
        public BoardWindowTests()
        {
            Board.Reset();
        }

        [Fact]
        public void ItemsFromTheDataFileGetTheirControls()
        {
            ToolStripItemClass messages = Board.Item("Messages");
            Assert.IsType<ToolStripButton>(messages.ToolStripButton.Control);
            Assert.IsType<ToolStripMenuItem>(messages.ToolStripMainMenuItem.Control);
            Assert.IsType<ToolStripSplitButton>(Board.Item("Status").ToolStripButton.Control);
            Assert.Null(Board.Item("Status").ToolStripMainMenuItem);
            Assert.IsType<ToolStripMenuItem>(Board.Item("Notepad").ToolStripButton.Control);
            Assert.IsType<ToolStripMenuItem>(Board.Item("Web Site").ToolStripMoreMenuItem.Control);
            ToolStripItemClass calculator = Board.Item("Calculator");
            Assert.Null(calculator.ToolStripButton);
            Assert.Null(calculator.ToolStripMoreMenuItem);
            Assert.Equal("Calculator", ((ToolStripItem)calculator.ToolStripMainMenuItem.Control).Text);
            MainForm form = EIOBoardActions.MainForm;
            Assert.Equal(new string[] { "Messages", "Status", "Notepad", "Web Site", "More" }, Board.Texts(form.toolStrip.Items));
            Assert.Equal(new string[] { "Messages", "Status", "Notepad", "Web Site" }, Board.Texts(form.moreToolStripDropDownButton.DropDownItems));
            Assert.Equal(new string[] { "Messages", "Calculator" }, Board.Texts(form.mainMenuStrip.Items));
        }

        [Fact]
        public void RefreshSizesButtonsFromShowLargeButtons()
        {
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
                Board.Actions.EnableChattingButtons(true);
                Assert.Equal(new System.Drawing.Size(90, 55), button.Size);
                Assert.Equal(TextImageRelation.ImageAboveText, button.TextImageRelation);
                Assert.Equal(ToolStripItemImageScaling.None, applet.ImageScaling);
                Assert.True(applet.AutoSize);
                Assert.False(button.AutoSize);
                Assert.Equal(new System.Drawing.Size(143, 22), ((ToolStripItem)plain.ToolStripMoreMenuItem.Control).Size);

                EIOBoardData.DASettings.ShowLargeButtons = false;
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
    }
}
