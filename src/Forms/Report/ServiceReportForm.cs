namespace EasyAccPlusServer.Report;

// What the sell invoices sold of each service (the products marked IsService) in the range: count and amount.
public class ServiceReportForm : ReportForm
{
    public ServiceReportForm() : base("گزارش خدمات",
        "SELECT PID, PName, SUM(QOut), SUM(Amount) FROM (" + Movements + ") AS M WHERE K = 'فاکتور فروش' AND D >= {0} AND D < {1}"
        + " AND PID IN (SELECT ProductId FROM Products WHERE IsService = 1) GROUP BY PID, PName ORDER BY PName",
        2, "کد", "شرح", "تعداد", "مبلغ")
    {
    }
}
