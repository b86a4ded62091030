// Stand-in for the MAPI messages control's interface: composing and sending a mail.
namespace MSMAPI
{
    public interface MAPIMessages
    {
        int SessionID { get; set; }
        string RecipAddress { get; set; }
        bool AddressResolveUI { get; set; }
        string MsgSubject { get; set; }
        string MsgNoteText { get; set; }
        string AttachmentPathName { get; set; }
        void Compose();
        void ResolveName();
        void Send(bool dialog);
    }
}
