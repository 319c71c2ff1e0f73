namespace EasyAccPlusServer.Report;

// The invoices of each party in the range: its buys, backs to it, sells and returns from it.
public class PersonReportForm : ReportForm
{
    public PersonReportForm() : base("گزارش اشخاص",
        "SELECT PersonID, PersonName, SUM(Buy), SUM(Back), SUM(Sell), SUM(Ret) FROM (" + Union("SELECT PersonID, PersonName, {0}Date AS D, {1} AS Buy, {2} AS Back, {3} AS Sell, {4} AS Ret FROM [{0}] WHERE {0}Pre = FALSE",
            new[] { "Buy", "BuyTotal", "0.0", "0.0", "0.0" }, new[] { "Back", "0.0", "BackTotal", "0.0", "0.0" },
            new[] { "Sell", "0.0", "0.0", "SellTotal", "0.0" }, new[] { "Return", "0.0", "0.0", "0.0", "ReturnTotal" })
        + ") AS F WHERE D >= {0} AND D < {1} AND (PersonID = {2} OR {2} = -1) GROUP BY PersonID, PersonName ORDER BY PersonName",
        4, "کد", "نام شخص", "خرید", "برگشت از خرید", "فروش", "برگشت از فروش")
    {
        FillFilter("همه اشخاص", "SELECT ID, Name FROM Persons ORDER BY Name");
    }
}
