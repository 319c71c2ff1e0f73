namespace EasyAccPlusServer.Report;

// The business's property (the asset list) and its worth.
public class AssetReportForm : ReportForm
{
    public AssetReportForm() : base("گزارش اموال و دارایی ها", "SELECT Code, Name, Description, Price FROM Assets ORDER BY Code",
        1, "کد", "نام", "شرح", "ارزش")
    {
        HideDates();
    }
}
