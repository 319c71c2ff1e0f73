using EasyAccPlusServer.Report;

namespace EasyAccPlusServer.Dafater;

// The general ledger: the debit, credit and balance of each general account in the range (the parties together, the
// bank accounts and cash boxes together, the other accounts each by itself).
public class DaftarKolReportForm : ReportForm
{
    private const string General = "iif(G = 'P', 'حساب های اشخاص', iif(G = 'B', 'صندوق و بانک', A))";

    public DaftarKolReportForm() : base("دفتر کل",
        "SELECT " + General + ", SUM(Dr), SUM(Cr), SUM(Dr - Cr) FROM (" + Entries + ") AS E WHERE D >= {0} AND D < {1} GROUP BY " + General + " ORDER BY " + General,
        3, "حساب کل", "بدهکار", "بستانکار", "مانده")
    {
    }
}
