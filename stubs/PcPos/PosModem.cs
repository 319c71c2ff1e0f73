// Stand-in for the PosModem card-terminal library (no package serves it): the members that ValdaLor.Classes.Pos
// calls. No terminal is here: a connection test fails, and a purchase calls the entry-done handler at once with a
// result that is no payment.
namespace PosModem
{
    public class ModemTerminal
    {
        public enum ConnectionKind { EthernetTCP, COMPort }

        public class Result
        {
            public string GetTrxnResp() { return "-1"; }
            public string ResponseText(int code) { return PcPosStandIn.NotPaid; }
        }

        private System.Action<string> entryDone;

        public string Amount { get; set; }

        public void SetEntryDoneHandler(System.Action<string> handler) { entryDone = handler; }
        public void SetConnectionKind(ConnectionKind kind) { }
        public void SetHost(string host) { }
        public void SetPort(int port) { }
        public void SetComPort(string port) { }
        public bool TestConnection() { return false; }
        public void Purchase() { entryDone?.Invoke(""); }
        public Result GetResult() { return new Result(); }
    }
}
