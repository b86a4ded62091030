/*
 * Checks services that applets call besides the board window: sending mail, Outlook reference
 * counting, closing the program, and the board's help file, interface type and pane. Each test
 * starts after Board.Reset. Send finds its mail by giving it a fresh GUID subject and scanning the
 * stub outbox folder for the file that contains it.
 */
using System;
using System.IO;

using EIOBoardLibrary;

using Xunit;

namespace EIOBoard.Tests
{
    /// <summary>
    /// The services that applets call beside the board window.
    /// </summary>
    public class ServicesTests
    {
        public ServicesTests()
        {
            Board.Reset();
        }

        /// <summary>
        /// Sends a mail with a new subject and returns the outbox file that holds it.
        /// </summary>
        private static string Send(string toAddress, string fileName)
        {
            // A unique subject keeps older mails in the folder from matching. Null is returned if
            // no file holds it.
            string subject = Guid.NewGuid().ToString();
            Board.Actions.SendEmail(toAddress, subject, "Minutes", fileName);
            foreach (string path in Directory.GetFiles(Stubs.Outbox.Folder))
            {
                string text = File.ReadAllText(path);
                if (text.Contains(subject))
                {
                    return text;
                }
            }
            return null;
        }

        [Fact]
        public void SendEmailGoesThroughTheSyncServiceOnlyWhenLoggedIn()
        {
            // While logged in, mail goes through the sync service. After logout it falls back to
            // MAPI, still carrying the address and attachment name.
            Assert.Contains("Sent-By: sync service", Send("ann@example.com", "report.pdf"));
            EIOBoardData.LoggedInUser = null;
            string sent = Send("bob@example.com", "report.pdf");
            Assert.Contains("Sent-By: MAPI", sent);
            Assert.Contains("To: bob@example.com", sent);
            Assert.Contains("Attachment: report.pdf", sent);
        }

        [Fact]
        public void OutlookIsRefusedOffStaAndAbsentWhenNotInstalled()
        {
            // On this test thread the increment throws, the property stays null, and a decrement
            // without a matching increment is allowed.
            Assert.Throws<InvalidOperationException>(delegate { Board.Actions.IncOutlookApplicationRefCount(); });
            Assert.Null(Board.Actions.OutlookApplication);
            Board.Actions.DecOutlookApplicationRefCount();
        }

        [Fact]
        public void CloseTellsTheProgramDataBeforeTheFormsClose()
        {
            bool closingSeen = false;
            // The handler records IsClosing at the moment the form closes, which shows that Close
            // sets it first.
            EIOBoardActions.MainForm.FormClosing += delegate { closingSeen = EIOBoardData.IsClosing; };
            Board.Actions.Close();
            Assert.True(closingSeen);
        }

        [Fact]
        public void InfoNamesTheBoardAndItsFiles()
        {
            // The help file is EIOBoard.chm in the target directory, the interface type is AppPlus
            // as an int, and the pane is the main form.
            Assert.Equal(Path.Combine(EIOBoardData.DASettings.EBBoardTargetDir, "EIOBoard.chm"), Board.Actions.HelpFile);
            Assert.Equal((int)DAEIOBoard.EIOBoardApplicationType.AppPlus, Board.Actions.InterfaceSys);
            Assert.Same(EIOBoardActions.MainForm, Board.Actions.BoardPane);
            Assert.True(Board.Actions.IsBoardVisible);
        }
    }
}
