namespace EasyAccPlusServer.Report;

// The cheques received that fall due in the range.
public class SellCheckReportForm : ReportForm
{
    public SellCheckReportForm() : base("گزارش چک های دریافتی",
        "SELECT SellCheckNumber, CheckDate, BankName, PersonName, CheckDesc, CheckPrice FROM SellCheck WHERE CheckDate >= {0} AND CheckDate < {1} ORDER BY CheckDate",
        1, "شماره چک", "تاریخ سررسید", "بانک", "صادر کننده", "شرح", "مبلغ")
    {
    }
}
