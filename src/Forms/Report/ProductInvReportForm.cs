namespace EasyAccPlusServer.Report;

// The stock of each product (services keep none) by the invoices: what came in and went out in the range, and what is left
// at its end.
public class ProductInvReportForm : ReportForm
{
    public ProductInvReportForm() : base("گزارش موجودی کالاها",
        "SELECT PID, PName, SUM(iif(D >= {0}, QIn, 0.0)), SUM(iif(D >= {0}, QOut, 0.0)), SUM(QIn - QOut) FROM (" + Movements + ") AS M WHERE D < {1} AND PID NOT IN (SELECT ProductId FROM Products WHERE IsService = 1) GROUP BY PID, PName ORDER BY PID",
        3, "کد", "نام کالا", "وارده", "صادره", "موجودی")
    {
    }
}
