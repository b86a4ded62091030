// Part of the stand-ins for MAPI and the board server's sync service: the folder that their sent
// mail is written to, as one text file a message.
using System;
using System.Configuration;
using System.IO;

namespace Stubs
{
    public static class Outbox
    {
        /// <summary>
        /// The "Outbox" appSetting, else EIOBoardOutbox in the temp folder.
        /// </summary>
        public static string Folder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["Outbox"];
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Path.GetTempPath(), "EIOBoardOutbox");
                }
                return folder;
            }
        }

        /// <summary>
        /// Writes one message into the outbox.
        /// </summary>
        public static void Write(string sentBy, string toAddress, string subject, string body, string attachment)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, string.Format("{0:yyyyMMdd-HHmmss}-{1:N}.txt", DateTime.Now, Guid.NewGuid()));
            File.WriteAllText(path, string.Format("Sent-By: {0}{5}To: {1}{5}Subject: {2}{5}Attachment: {3}{5}{5}{4}{5}"
                , sentBy, toAddress, subject, attachment, body, Environment.NewLine));
        }
    }
}
