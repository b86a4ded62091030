using Microsoft.Win32;

namespace EIOBoardLibrary.Sync
{
    public static class SyncOutlook
    {
        /// <summary>
        /// Whether Outlook is registered on this machine.
        /// </summary>
        public static bool IsOLInstalled
        {
            get
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("Outlook.Application"))
                {
                    return key != null;
                }
            }
        }
    }
}
