namespace EasyAccPlusServer.Report;

// What came into and went out of each bank account and cash box in the range (the ledger's entries), and the balance.
public class BankReportForm : ReportForm
{
    public BankReportForm() : base("گزارش حساب های بانکی",
        "SELECT A, SUM(Dr), SUM(Cr), SUM(Dr - Cr) FROM (" + Entries + ") AS E WHERE G = 'B' AND D >= {0} AND D < {1} GROUP BY A ORDER BY A",
        3, "حساب", "واریز", "برداشت", "مانده")
    {
    }
}
