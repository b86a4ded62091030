// Stand-in for the MAPI session control: there is no mail profile here, so signing on only opens
// a numbered session that the messages control sends in.
using System.Threading;

namespace MSMAPI
{
    public class MAPISessionClass : MAPISession
    {
        private static int lastSessionID;

        public bool LogonUI { get; set; }
        public bool DownLoadMail { get; set; }
        public bool NewSession { get; set; }
        public int SessionID { get; private set; }

        public void SignOn()
        {
            SessionID = Interlocked.Increment(ref lastSessionID);
        }

        public void SignOff()
        {
            SessionID = 0;
        }
    }
}
