// Stand-in for the VPCPOS card-terminal protocol library (no package serves it): the members that
// ValdaLor.Classes.Pos calls. No terminal is here, so a sale request answers at once with a code that is no
// payment (99: no link to the bank's switch).
namespace VPCPOS
{
    public class clsCommunication
    {
        public int ConnType { get; set; }
        public int TimeOut { get; set; }
        public string IPAddress { get; set; }
        public int IPPort { get; set; }
        public int BaundRate { get; set; }
        public int PortNumber { get; set; }
    }

    public class clsrequests
    {
        public clsMessage.MsgType msgTyp;
        public int bankId;
        public bool POSSerialEnable;
        public string POSSerialData, terminalID, amount, printStr;
    }

    public class clsMessage
    {
        public enum MsgType { POS_SALE_REQUEST }

        public int CancelTimeout;
        public int IsRecievingData;
        public clsrequests crequest;

        public int SendMessage(int kind)
        {
            return 99;
        }
    }
}
