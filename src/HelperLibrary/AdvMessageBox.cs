using System;
using System.Text;

namespace HelperLibrary
{
    public static class AdvMessageBox
    {
        /// <summary>
        /// The type, message and stack trace of an exception and of each inner one, outermost first.
        /// Called both as AdvMessageBox.PrintExceptionRec(ex) and as ex.PrintExceptionRec().
        /// </summary>
        public static string PrintExceptionRec(this Exception ex)
        {
            StringBuilder text = new StringBuilder();
            for (Exception current = ex; current != null; current = current.InnerException)
            {
                text.AppendLine(string.Format("{0}: {1}", current.GetType().FullName, current.Message));
                text.AppendLine(current.StackTrace);
            }
            return text.ToString();
        }
    }
}
