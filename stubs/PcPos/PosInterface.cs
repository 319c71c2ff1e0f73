// Stand-in for Behpardakht Mellat's PC-POS SDK (PosInterface, no package serves it): the members that
// ValdaLor.Classes.Pos calls. No terminal is here: nothing listens, and a payment is answered at once, through the
// handler's OnFinish, that it was not made.
namespace PosInterface
{
    public interface ITransactionDoneHandler
    {
        void OnTransactionDone(TransactionResult result);
        void OnFinish(string message);
        PosInquiryTitleResponseModel OnTitleRequest();
    }

    public class TransactionResult
    {
    }

    public class PosInquiryTitleResponseModel
    {
        public string Title { get; set; }
        public int MinimumCharacter { get; set; }
        public int MaximumCharacter { get; set; }
    }

    public class PCPos
    {
        public PCPos(int port) { }

        public void ListenPos(ITransactionDoneHandler handler) { }
        public void InitLAN(string ip) { }
        public void InitSerial(string port, int baudRate) { }

        public void DoASyncPayment(string amount, string a, string b, System.DateTime date, ITransactionDoneHandler handler)
        {
            handler.OnFinish(PcPosStandIn.NotPaid);
        }
    }
}
