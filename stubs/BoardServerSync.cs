// Stand-in for the board server's sync service, which can't be had here: its mail goes into the
// outbox folder (see Outbox), marked as sent by the sync service.
using EIOBoardLibrary.Sync;

using GlobalLibrary;

namespace Stubs
{
    public class BoardServerSync : ISync
    {
        public SynchronizationInterface SyncType
        {
            get
            {
                return SynchronizationInterface.DAEIOBoard;
            }
        }

        public void SendEmail(string toAddress, string subject, string body, string fileName)
        {
            Outbox.Write("sync service", toAddress, subject, body, fileName);
        }
    }
}
