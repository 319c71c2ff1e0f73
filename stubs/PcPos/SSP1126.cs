// Stand-in for the SSP1126.PcPos card-terminal SDK (a vendor's PC-POS library, no package serves it): the members
// that ValdaLor.Classes.Pos calls. No terminal is here, so a purchase or a connection test answers at once, through
// PosResultReceived, that the payment was not made.
namespace SSP1126.PcPos.Infrastructure
{
    public enum ResponseLanguage { Persian, English }
    public enum AsyncType { Sync, Async }

    public class PosResult
    {
        public string ResponseDescription { get; set; }
    }
}

namespace SSP1126.PcPos.BaseClasses
{
    using SSP1126.PcPos.Infrastructure;

    public class PcPosFactory
    {
        public event System.Action<PosResult> PosResultReceived;

        public void SetLan(string ip) { }
        public void SetCom(string port) { }
        public void Initialization(ResponseLanguage language, int retries, AsyncType type) { }

        public void ConnectionTest()
        {
            PosResultReceived?.Invoke(new PosResult { ResponseDescription = PcPosStandIn.NotPaid });
        }

        public void PcStarterPurchase(string amount, string a, string b, string c, string d, string e, string f, int g, object h, long i)
        {
            PosResultReceived?.Invoke(new PosResult { ResponseDescription = PcPosStandIn.NotPaid });
        }
    }
}

// The answer of every card-terminal stand-in.
internal static class PcPosStandIn
{
    public const string NotPaid = "خطا: پرداخت انجام نشد، دستگاه کارتخوان در دسترس نیست";
}
