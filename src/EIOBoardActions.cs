/*
 * Implements the board's host-action interface for a Windows Forms host: it keeps the main board
 * window, the warning tray window and an Outlook COM instance, and styles toolbar items as they
 * are built. The constructor hooks the toolbar item class's static init and refresh events. On
 * init, controls are created for the toolbar, the overflow menu and the main menu; on refresh,
 * they are sized by the large-buttons setting. The form fields and the Outlook reference count are
 * static and shared by every instance, while the Outlook object itself is per instance and guarded
 * by a lock on the count. DecOutlookApplicationRefCount releases that object once the count
 * reaches zero.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using EIOBoardLibrary;

using HelperLibrary;

using MSMAPI;

namespace EIOBoard
{
    /// <summary>
    /// Used by its applets
    /// </summary>
    internal class EIOBoardActions : IEIOBoardActions
    {
        /// <summary>
        /// Guard for OnEIOBoardButtonClicked; while it is true, a call that re-enters the monitor
        /// on the same thread skips the show and close work.
        /// </summary>
        private bool isOpeningMainForm;
        /// <summary>
        /// Null until the first increment or OutlookApplication read; reset to null when the count
        /// falls to zero.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Application application;
        /// <summary>
        /// Static, so every instance of this class shares one main window; it is recreated whenever
        /// it is null or disposed.
        /// </summary>
        private static MainForm mainForm = null;
        private static SplashForm splashForm = null;
        /// <summary>
        /// Created lazily by OpenWarningSysTray and disposed on each board button click.
        /// </summary>
        private static WarningSysTrayForm warningSysTrayForm = null;
        /// <summary>
        /// OnEIOBoardButtonClicked waits at most 1 ms for this lock, so a concurrent caller gives
        /// up on opening or closing rather than blocking.
        /// </summary>
        private static readonly object mainFormLockObj = new object();
        /// <summary>
        /// Filled on the first read of HelpFile and reused afterwards.
        /// </summary>
        private string helpFile;
        /// <summary>
        /// Reference count of the Outlook application.
        /// </summary>
        private static Object<int> refOutlookCount = new Object<int>(0);

        public EIOBoardActions()
        {
            // These are static events, so each instance adds another pair of handlers, and the
            // events keep the instance reachable.
            ToolStripItemClass.OnInit += new EventHandler<EventArgs<ToolStripItemClass>>(ToolStripItemClass_OnInit);
            ToolStripItemClass.OnRefresh += new EventHandler<EventArgs<ToolStripItemClass>>(ToolStripItemClass_OnRefresh);
        }

        /// <summary>
        /// ToolStripButton and ToolStripSplitButton items get magenta transparency and either a
        /// large layout (image above text, unscaled) or a small one (image before text, scaled to
        /// fit); the overflow menu item is forced to 143 by 22.
        /// </summary>
        private void ToolStripItemClass_OnRefresh(object sender, EventArgs<ToolStripItemClass> e)
        {
            if (e.Tag.ShowInToolBar)
            {
                // Each cast yields null when the wrapped control is another type, and the null
                // checks below then skip it.
                ToolStripItem button = e.Tag.ToolStripButton.Control as ToolStripItem;
                ToolStripMenuItem buttonMore = e.Tag.ToolStripMoreMenuItem.Control as ToolStripMenuItem;
                if (button != null)
                {
                    // The ToolStripMenuItem buttons made for spacer, list selection, web site,
                    // notepad and calculator items pass the null check but are left unstyled here.
                    if (button is ToolStripButton || button is ToolStripSplitButton)
                    {
                        button.ImageTransparentColor = System.Drawing.Color.Magenta;
                        if (EIOBoardData.DASettings.ShowLargeButtons)
                        {
                            button.TextImageRelation = TextImageRelation.ImageAboveText;
                            button.ImageScaling = ToolStripItemImageScaling.None;
                            // Applets size themselves to their content; every other type gets a
                            // fixed 90 by 55 box, with AutoSize turned off first so the size set
                            // below is kept.
                            if (e.Tag.Type == GlobalLibrary.ToolStripItemType.Applet)
                            {
                                button.AutoSize = true;
                            }
                            else
                            {
                                button.AutoSize = false;
                                // Width and height are compared before assigning, so a refresh
                                // that finds the size already right sets nothing.
                                if (button.Width != 90)
                                {
                                    button.Width = 90;
                                }
                                if (button.Height != 55)
                                {
                                    button.Height = 55;
                                }
                            }
                        }
                        else
                        {
                            button.TextImageRelation = TextImageRelation.ImageBeforeText;
                            button.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                            button.AutoSize = true;
                        }
                    }
                }
                if (buttonMore != null)
                {
                    if (buttonMore.Size.Width != 143 || buttonMore.Size.Height != 22)
                    {
                        buttonMore.Size = new System.Drawing.Size(143, 22);
                    }
                }
            }
        }

        /// <summary>
        /// The toolbar control type depends on the item type and on whether it has children; each
        /// control is wrapped together with the item's HasChildren flag.
        /// </summary>
        private void ToolStripItemClass_OnInit(object sender, EventArgs<ToolStripItemClass> e)
        {
            if (e.Tag.ShowInToolBar)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                ToolStripItem button;
                // Example: a Calculator item becomes a ToolStripMenuItem; any other type becomes a
                // ToolStripButton, or a ToolStripSplitButton when it has children, which gives it
                // a drop-down part.
                switch (e.Tag.Type)
                {
                    case GlobalLibrary.ToolStripItemType.Spacer:
                    case GlobalLibrary.ToolStripItemType.ListitemSelection:
                    case GlobalLibrary.ToolStripItemType.DirectLaunchWebSite:
                    case GlobalLibrary.ToolStripItemType.BroadcastWebSite:
                    case GlobalLibrary.ToolStripItemType.NotePad:
                    case GlobalLibrary.ToolStripItemType.Calculator:
                        button = new ToolStripMenuItem();
                        break;
                    default:
                        if (!e.Tag.HasChildren)
                        {
                            button = new ToolStripButton();
                        }
                        else
                        {
                            button = new ToolStripSplitButton();
                        }
                        break;
                }
                e.Tag.ToolStripButton = new ToolStripControlAppItem(e.Tag.HasChildren, button);
                // The overflow entry is always a plain ToolStripMenuItem, whatever control the
                // toolbar got.
                e.Tag.ToolStripMoreMenuItem = new ToolStripControlAppItem(e.Tag.HasChildren, menuItem);
            }
            // This flag is checked separately from the toolbar flag, so an item can get a
            // main-menu control, toolbar controls, or both.
            if (e.Tag.ShowInMainMenu)
            {
                e.Tag.ToolStripMainMenuItem = new ToolStripControlAppItem(e.Tag.HasChildren, new ToolStripMenuItem());
            }
        }
        internal static SplashForm SplashForm
        {
            get
            {
                return splashForm;
            }
            set
            {
                splashForm = value;
            }
        }

        /// <summary>
        /// Replacing the form through this setter does not dispose the previous one.
        /// </summary>
        internal static MainForm MainForm
        {
            get
            {
                return mainForm;
            }
            set
            {
                mainForm = value;
            }
        }
        #region IEIOBoardActions Members

        /// <summary>
        /// Does nothing while closing or logged out; a disposed window is replaced, and a visible
        /// one is activated and restored from minimized.
        /// </summary>
        public void OpenWarningSysTray()
        {
            if (EIOBoardData.IsClosing || EIOBoardData.IsLoggedOut())
            {
                return;
            }

            if (warningSysTrayForm == null || warningSysTrayForm.IsDisposed)
            {
                warningSysTrayForm = new WarningSysTrayForm();
            }
            if (warningSysTrayForm.Visible)
            {
                warningSysTrayForm.Activate();
                if (warningSysTrayForm.WindowState == FormWindowState.Minimized)
                {
                    // The restore command is sent through the window handle to bring a minimized
                    // window back to normal size.
                    User32.ShowWindow(warningSysTrayForm.Handle, User32.ShowWindowFlags.Restore);
                }
            }
            else
            {
                warningSysTrayForm.Show();
            }
        }
        /// <summary>
        /// When the board is hidden, or enforceShow is true, the form is created if needed, shown
        /// or activated, and restored; when it is visible and the call is not forced, the form is
        /// closed. Whether or not the lock was taken, any warning window is disposed afterwards and
        /// the toolbar list is refreshed.
        /// </summary>
        public void OnEIOBoardButtonClicked(bool enforceShow)
        {
            if (!EIOBoardData.IsLoggedIn())
            {
                return;
            }
            // Visibility is read before locking, so the toggle decision uses the state seen on
            // entry.
            bool isBoardVisible = IsBoardVisible;
            if (Monitor.TryEnter(mainFormLockObj, 1))
            {
                // A call nested in the opening on the same thread leaves the guard as it found it.
                bool wasOpeningMainForm = isOpeningMainForm;
                try
                {
                    // True when a call nested in the open or close work re-enters on the same
                    // thread, which the monitor allows; such a nested call does nothing.
                    if (!isOpeningMainForm)
                    {
                        isOpeningMainForm = true;
                        if (!isBoardVisible || enforceShow)
                        {
                            // A form closed after Show is disposed by Windows Forms, so the next
                            // opening creates a fresh one.
                            if (MainForm == null || MainForm.IsDisposed)
                            {
                                MainForm = new MainForm();
                            }
                            if (MainForm.Visible)
                            {
                                MainForm.Activate();
                            }
                            else
                            {
                                MainForm.Show();
                            }
                            // ActivateMainForm only acts when IsBoardVisible, which also requires
                            // the board control to be visible; it restores a minimized window.
                            ActivateMainForm();
                            MainForm.Refresh();
                        }
                        else if (isBoardVisible)
                        {
                            // Reached when the board is visible and the call is not forced.
                            MainForm.Close();
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(mainFormLockObj);
                    isOpeningMainForm = wasOpeningMainForm;
                }
            }
            // The warning window is dropped on every call, even when the lock was not taken.
            if (warningSysTrayForm != null && !warningSysTrayForm.IsDisposed)
            {
                warningSysTrayForm.Dispose();
                warningSysTrayForm = null;
            }
            ToolStripItemClass.RefreshList(false);
        }

        /// <summary>
        /// A hidden or missing board is left alone; a visible one is activated and restored if
        /// minimized.
        /// </summary>
        public void ActivateMainForm()
        {
            if (!IsBoardVisible)
            {
                return;
            }
            MainForm.Activate();
            if (MainForm.WindowState == FormWindowState.Minimized)
            {
                User32.ShowWindow(MainForm.Handle, User32.ShowWindowFlags.Restore);
            }
        }

        public void IncOutlookApplicationRefCount()
        {
            // Throws InvalidOperationException before touching COM when the calling thread is not
            // STA.
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                throw new InvalidOperationException(string.Format("[Warning]: Thread[{0}] '{1}' should be STA, current: {2}"
                    , Thread.CurrentThread.ManagedThreadId, Thread.CurrentThread.Name, Thread.CurrentThread.GetApartmentState()));
            }

            lock (refOutlookCount)
            {
                // Without Outlook installed, nothing is counted, so a later decrement finds zero
                // and only logs.
                if (!EIOBoardLibrary.Sync.SyncOutlook.IsOLInstalled)
                {
                    return;
                }
                if (application == null)
                {
                    // The count restarts at zero whenever the instance must be created, discarding
                    // any earlier count.
                    refOutlookCount.Data = 0;
                    try
                    {
                        // Creates the COM class for this fixed CLSID and casts it to the Outlook
                        // Application interface.
                        application = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                    }
                    catch (COMException ex)
                    {
                        // The message suffix depends on how many processes named Outlook are
                        // running: -1 (lookup failed) or 1 asks the user to close Outlook, 0 asks
                        // them to retry later, and 2 or more asks them to close every Outlook
                        // process. The caught COM error becomes the inner exception.
                        int processCount = -1;
                        string strMsg = "The Workplace application cannot access the Outlook process";
                        try
                        {
                            Process[] processes = Process.GetProcessesByName("Outlook");
                            if (processes == null)
                            {
                                processCount = 0;
                            }
                            else
                            {
                                processCount = processes.Length;
                            }
                        }
                        catch (Exception err)
                        {
                            Trace.WriteLine(AdvMessageBox.PrintExceptionRec(err));
                        }
                        if (processCount < 0 || processCount == 1)
                        {
                            strMsg += ", please close the Outlook and try again.";
                        }
                        else if (processCount == 0)
                        {
                            strMsg += ", please try again later.";
                        }
                        else if (processCount > 1)
                        {
                            strMsg += ", please close all the Outlook processes and try again.";
                        }
                        throw new COMException(strMsg, ex);
                    }

                    // Readiness probe: on that error code it sleeps 50 ms and retries, up to 200
                    // tries (about 10 s of sleeping); any other COM error ends the loop. The count
                    // is incremented below either way.
                    for (int i = 200; i > 0; i--)
                    {
                        try
                        {
                            // The namespace is released at once, so the probe keeps no extra COM
                            // reference.
                            Marshal.ReleaseComObject(application.GetNamespace("MAPI"));
                            Trace.WriteLine(string.Format("Outlook Version: {0}", application.Version));
                            break;
                        }
                        catch (COMException ex)
                        {
                            if (ex.ErrorCode == -2147467259) // 0x80004005
                            {
                                Trace.WriteLine(string.Format("Handled Exception: the Outlook application is launched but still not ready to use, it will try again after a while{0}{1}", Environment.NewLine, ex.PrintExceptionRec()));
                                Thread.Sleep(50);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                // After a fresh creation this leaves the count at 1.
                refOutlookCount.Data++;
                Trace.WriteLine(string.Format("[RefOutlookCount]: {0}", refOutlookCount.Data));
            }
        }
        /// <summary>
        /// The count never drops below zero; at zero the Outlook object is released and cleared, so
        /// a later increment creates a new instance.
        /// </summary>
        public void DecOutlookApplicationRefCount()
        {
            lock (refOutlookCount)
            {
                if (refOutlookCount.Data > 0)
                {
                    refOutlookCount.Data--;
                }
                // Example: a count of 2 becomes 1 and the object is kept; a count of 1 becomes 0
                // and the object is released.
                if (refOutlookCount.Data <= 0 && application != null)
                {
                    Marshal.ReleaseComObject(application);
                    application = null;
                }
                Trace.WriteLine(string.Format("[RefOutlookCount]: {0}", refOutlookCount.Data));
            }
        }
        /// <summary>
        /// Creates the instance and sets the count to 1 when none exists, but adds no reference to
        /// an existing one; there is no apartment check or readiness retry here, so creation errors
        /// propagate unchanged.
        /// </summary>
        public Microsoft.Office.Interop.Outlook.Application OutlookApplication
        {
            get
            {
                lock (refOutlookCount)
                {
                    if (!EIOBoardLibrary.Sync.SyncOutlook.IsOLInstalled)
                    {
                        return null;
                    }
                    if (application == null)
                    {
                        refOutlookCount.Data = 0;
                        application = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                        refOutlookCount.Data++;
                    }
                    Trace.WriteLine(string.Format("[RefOutlookCount]: {0}", refOutlookCount.Data));
                    return application;
                }
            }
        }
        public bool IsBoardVisible
        {
            get
            {
                // True only when the board control exists and is visible and the main form exists,
                // is not disposed and is visible.
                return EIOBoardData.BoardUC != null && mainForm != null
                     && !mainForm.IsDisposed && mainForm.Visible && ((Control)EIOBoardData.BoardUC).Visible;
            }
            set
            {

            }
        }
        public object BoardPane
        {
            get
            {
                // May return null or a disposed form.
                return mainForm;
            }
        }
        public bool IsBoardInForegound
        {
            get
            {
                return true;
            }
        }
        public bool IsApplicationInForegound
        {
            get
            {
                return true;
            }
        }
        public void RefreshToolBar(object sender, EventArgs e)
        {
            if (mainForm != null)
            {
                // Forwards only when a main form has been assigned.
                mainForm.RefreshToolBar(sender, e);
            }
        }
        public void EnableDisableSearchButton(bool enable)
        {
            // Handled by refreshing the toolbar item list with false, as EnableChattingButtons
            // also does.
            ToolStripItemClass.RefreshList(false);
        }
        public void DisplayMyStatus(string caption, string toolTip)
        {
            // Skipped silently when no live main form exists, whereas MainFormSaveState throws in
            // that case.
            if (mainForm != null && !mainForm.IsDisposed)
            {
                mainForm.DisplayMyStatus(caption, toolTip);
            }
        }
        public void ValidateDropDownStatus(int statusSys)
        {

        }
        public void EnableChattingButtons(bool enable)
        {
            ToolStripItemClass.RefreshList(false);
        }
        public void QuickStatus()
        {

        }
        public int CompareOutlookVersion(int version)
        {
            throw new NotSupportedException();
        }
        public void SendEmail(string toAddress, string subject, string body, string fileName)
        {
            // The sync interface is used when the sync type is the board's own and the interface
            // check passes; otherwise a new MAPI session is opened here, with UI allowed for logon
            // and name resolution.
            if (EIOBoardLibrary.Sync.SyncController.ISync.SyncType == GlobalLibrary.SynchronizationInterface.DAEIOBoard
            && EIOBoardData.CheckSyncInterface(false, true))
            {
                EIOBoardLibrary.Sync.SyncController.ISync.SendEmail(toAddress, subject, body, fileName);
            }
            else
            {
                // Always use the embedded MAPI 
                MSMAPI.MAPISession mapiSession = new MSMAPI.MAPISessionClass();
                mapiSession.LogonUI = true;
                mapiSession.DownLoadMail = false;

                mapiSession.NewSession = true;
                mapiSession.SignOn();

                try
                {
                    MSMAPI.MAPIMessages mapiMessages = new MSMAPI.MAPIMessagesClass();
                    mapiMessages.SessionID = mapiSession.SessionID;
                    mapiMessages.Compose();
                    mapiMessages.RecipAddress = toAddress;
                    mapiMessages.AddressResolveUI = true;
                    // Resolution runs with the address dialog allowed, so the user can resolve an
                    // unmatched or ambiguous address.
                    mapiMessages.ResolveName();
                    mapiMessages.MsgSubject = subject;
                    mapiMessages.MsgNoteText = body;

                    // A null or empty file name means no attachment.
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        mapiMessages.AttachmentPathName = fileName;
                    }

                    // Passing true sends through the mail dialog.
                    mapiMessages.Send(true);
                }
                finally
                {
                    // Sign-off runs even when composing, resolving or sending throws.
                    mapiSession.SignOff();
                }
            }
        }
        /// <summary>
        /// Requires a live main form and throws otherwise; MainFormLoadState has the same
        /// precondition.
        /// </summary>
        public void MainFormSaveState()
        {
            if (mainForm == null || mainForm.IsDisposed)
            {
                throw new Exception("Main Form is disposed");
            }
            mainForm.SaveWindowState();
        }
        public void MainFormLoadState()
        {
            if (mainForm == null || mainForm.IsDisposed)
            {
                throw new Exception("Main Form is disposed");
            }
            mainForm.LoadWindowState();
        }

        public string RootResgitryKey
        {
            get
            {
                // The format string has no placeholders, so the literal is returned as is.
                return string.Format(CultureInfo.InvariantCulture
                    , "HKEY_CURRENT_USER\\Software\\Sytaria\\Eioboard.Net");
            }
        }
        public DAEIOBoard.EIOBoardApplicationType ApplicationType
        {
            get
            {
                return DAEIOBoard.EIOBoardApplicationType.AppPlus;
            }
        }
        /// <example>
        /// "HKEY_LOCAL_MACHINE\\Software\\Sytaria\\Eioboard.Net"
        /// </example>
        public string RootMachineResgitryKey
        {
            get
            {
                return string.Format(CultureInfo.InvariantCulture
                , "HKEY_LOCAL_MACHINE\\Software\\Sytaria\\Eioboard.Net");
            }
        }

        public string HelpFile
        {
            get
            {
                if (helpFile == null)
                {
                    // Built once from the target directory setting, so a later change to that
                    // setting is not picked up.
                    helpFile = Path.Combine(EIOBoardData.DASettings.EBBoardTargetDir, "EIOBoard.chm");
                }
                return helpFile;
            }
        }

        public int InterfaceSys
        {
            get
            {
                // Derived from the constant ApplicationType, so this value is fixed for this
                // class.
                return (int)this.ApplicationType;
            }
        }
        public void Close()
        {
            // The data layer's closing step runs before Application.Exit closes the forms and ends
            // the message loops.
            EIOBoardData.ApplicationClosing();
            System.Windows.Forms.Application.Exit();
        }
        #endregion

        public string ApplicationName
        {
            get
            {
                return "Sytaria Workplace";
            }
        }
    }
}
