namespace EasyAccPlusServer.Report;

// The stock of each product that the invoices moved in the range: what came in, what went out, and what is left.
public class ProductInvReportForm : ReportForm
{
    public ProductInvReportForm() : base("گزارش موجودی کالاها",
        "SELECT PID, PName, SUM(QIn), SUM(QOut), SUM(QIn - QOut) FROM (" + Movements + ") AS M WHERE D >= {0} AND D < {1} GROUP BY PID, PName ORDER BY PID",
        3, "کد", "نام کالا", "وارده", "صادره", "موجودی")
    {
    }
}
