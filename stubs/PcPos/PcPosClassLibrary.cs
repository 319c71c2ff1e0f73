// Stand-in for the PcPosClassLibrary card-terminal SDK (no package serves it): the members that
// ValdaLor.Classes.Pos calls. No terminal is here, so a sale answers at once that the payment was not made.
namespace PcPosClassLibrary
{
    public class RecievedData
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class PCPOS
    {
        public PCPOS(int port, string ip) { }
        public PCPOS(string comPort) { }

        public RecievedData SyncSale(long amount)
        {
            return new RecievedData { HasError = true, ErrorMessage = PcPosStandIn.NotPaid };
        }

        public void Close() { }
    }
}
