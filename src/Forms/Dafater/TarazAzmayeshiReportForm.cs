using EasyAccPlusServer.Report;

namespace EasyAccPlusServer.Dafater;

// The trial balance: each account's debit and credit in the range and its debit or credit balance; both sides agree.
public class TarazAzmayeshiReportForm : ReportForm
{
    public TarazAzmayeshiReportForm() : base("تراز آزمایشی",
        "SELECT A, SUM(Dr), SUM(Cr), iif(SUM(Dr) > SUM(Cr), SUM(Dr) - SUM(Cr), 0.0), iif(SUM(Cr) > SUM(Dr), SUM(Cr) - SUM(Dr), 0.0) FROM (" + Entries
        + ") AS E WHERE D >= {0} AND D < {1} GROUP BY G, A ORDER BY G, A",
        4, "حساب", "گردش بدهکار", "گردش بستانکار", "مانده بدهکار", "مانده بستانکار")
    {
    }
}
