namespace EasyAccPlusServer.Report;

// The whole of the range in one page: the count and the sum of each kind of invoice and of the ledger's documents.
public class FullReportForm : ReportForm
{
    public FullReportForm() : base("گزارش کامل",
        "SELECT K, COUNT(*), SUM(Dr) FROM (" + Entries + ") AS E WHERE Dr > 0 AND D >= {0} AND D < {1} GROUP BY K ORDER BY K",
        0, "نوع سند", "تعداد", "مبلغ")
    {
    }
}
