// Stand-in for Sadad's PC-POS SDK (Sadad.PcPos.Core, no package serves it): the members that ValdaLor.Classes.Pos
// calls. No terminal is here, so a sale answers at once that the payment was not made.
namespace Sadad.PcPos.Core
{
    public enum PcPosConnectionType { Ethernet, SerialCom }

    public class PcPosResult
    {
        public string PcPosStatus { get; set; }
    }

    public class PcPosBusiness
    {
        public string Amount { get; set; }
        public PcPosConnectionType ConnectionType { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public string ComPortName { get; set; }

        public PcPosResult SyncSaleTransaction()
        {
            return new PcPosResult { PcPosStatus = PcPosStandIn.NotPaid };
        }
    }
}
