using System;

namespace EIOBoardLibrary
{
    /// <summary>
    /// The services that the board program offers to its applets.
    /// </summary>
    public interface IEIOBoardActions
    {
        /// <summary>Shows the warning window, or brings it forward.</summary>
        void OpenWarningSysTray();
        /// <summary>Shows the board, or closes it when it is shown and enforceShow is not set.</summary>
        void OnEIOBoardButtonClicked(bool enforceShow);
        /// <summary>Brings the shown board forward, restoring it when minimized.</summary>
        void ActivateMainForm();
        /// <summary>Takes one reference to the Outlook application, starting it when needed.</summary>
        void IncOutlookApplicationRefCount();
        /// <summary>Gives back one reference; the last one releases Outlook.</summary>
        void DecOutlookApplicationRefCount();
        /// <summary>The Outlook application, or null when Outlook is not installed.</summary>
        Microsoft.Office.Interop.Outlook.Application OutlookApplication { get; }
        bool IsBoardVisible { get; set; }
        /// <summary>The board window.</summary>
        object BoardPane { get; }
        bool IsBoardInForegound { get; }
        bool IsApplicationInForegound { get; }
        /// <summary>Puts the toolbar items' controls in place and refreshes them.</summary>
        void RefreshToolBar(object sender, EventArgs e);
        void EnableDisableSearchButton(bool enable);
        /// <summary>Shows the user's status on the board.</summary>
        void DisplayMyStatus(string caption, string toolTip);
        void ValidateDropDownStatus(int statusSys);
        void EnableChattingButtons(bool enable);
        void QuickStatus();
        int CompareOutlookVersion(int version);
        /// <summary>Sends a mail, with fileName attached unless it is empty.</summary>
        void SendEmail(string toAddress, string subject, string body, string fileName);
        /// <summary>Keeps the board window's place and state in the registry.</summary>
        void MainFormSaveState();
        /// <summary>Restores the board window's kept place and state.</summary>
        void MainFormLoadState();
        string RootResgitryKey { get; }
        DAEIOBoard.EIOBoardApplicationType ApplicationType { get; }
        string RootMachineResgitryKey { get; }
        string HelpFile { get; }
        int InterfaceSys { get; }
        /// <summary>Ends the program.</summary>
        void Close();
    }
}
