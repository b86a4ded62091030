// Stand-in for the MAPI session control's interface: signing on and off a mail session.
namespace MSMAPI
{
    public interface MAPISession
    {
        bool LogonUI { get; set; }
        bool DownLoadMail { get; set; }
        bool NewSession { get; set; }
        int SessionID { get; }
        void SignOn();
        void SignOff();
    }
}
