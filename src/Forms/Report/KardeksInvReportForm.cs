namespace EasyAccPlusServer.Report;

// A product's kardex: its movements by the invoices, with the stock after each.
public class KardeksInvReportForm : ReportForm
{
    public KardeksInvReportForm() : base("کاردکس کالا",
        "SELECT D, K, N, P, PName, QIn, QOut, PID FROM (" + Movements + ") AS M WHERE D < {1} AND (PID = {2} OR {2} = -1) ORDER BY PID, D",
        3, "تاریخ", "نوع سند", "شماره", "طرف حساب", "کالا", "وارده", "صادره", "موجودی")
    {
        Running = true;
        FillFilter("همه کالاها", "SELECT ProductId, ProductName FROM Products ORDER BY ProductName");
    }
}
