namespace EasyAccPlusServer.Report;

// The cheques issued (paid) that fall due in the range.
public class BuyCheckReportForm : ReportForm
{
    public BuyCheckReportForm() : base("گزارش چک های پرداختی",
        "SELECT cn, ChDate, BankTitle, Name, BlnDetails, Amount FROM BuyCheck WHERE ChDate >= {0} AND ChDate < {1} ORDER BY ChDate",
        1, "شماره چک", "تاریخ سررسید", "بانک", "در وجه", "شرح", "مبلغ")
    {
    }
}
