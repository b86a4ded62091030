// Stand-in for the MAPI messages control: Send writes the composed message into the outbox folder
// (see Stubs.Outbox), marked as sent by MAPI. There is no address book and no compose dialog here.
namespace MSMAPI
{
    public class MAPIMessagesClass : MAPIMessages
    {
        public int SessionID { get; set; }
        public string RecipAddress { get; set; }
        public bool AddressResolveUI { get; set; }
        public string MsgSubject { get; set; }
        public string MsgNoteText { get; set; }
        public string AttachmentPathName { get; set; }

        /// <summary>
        /// Starts a new, empty message.
        /// </summary>
        public void Compose()
        {
            RecipAddress = null;
            MsgSubject = null;
            MsgNoteText = null;
            AttachmentPathName = null;
        }

        /// <summary>
        /// With no address book, the recipient's address is used as it is given.
        /// </summary>
        public void ResolveName()
        {
        }

        public void Send(bool dialog)
        {
            Stubs.Outbox.Write("MAPI", RecipAddress, MsgSubject, MsgNoteText, AttachmentPathName);
        }
    }
}
