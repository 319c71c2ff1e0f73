namespace EasyAccPlusServer.Report;

// The profit of the products made in the range: their sell price less the buy price of the parts their formula takes.
public class ProfitManuProductReportForm : ReportForm
{
    private const string Parts = "(SELECT iif(SUM(F.Quantity * Q.BuyingPrice) IS NULL, 0, SUM(F.Quantity * Q.BuyingPrice)) FROM Formula AS F INNER JOIN Products AS Q ON F.PartID = Q.ProductId WHERE F.ProductID = P.ProductId)";

    public ProfitManuProductReportForm() : base("گزارش سود کالاهای تولیدی",
        "SELECT P.ProductName, SUM(M.Quantity), SUM(M.Quantity) * P.SellingPrice, SUM(M.Quantity) * " + Parts + ", SUM(M.Quantity) * (P.SellingPrice - " + Parts + ")"
        + " FROM Manufacture AS M INNER JOIN Products AS P ON M.ProductID = P.ProductId WHERE M.ManufactureDate >= {0} AND M.ManufactureDate < {1}"
        + " GROUP BY P.ProductId, P.ProductName, P.SellingPrice ORDER BY P.ProductName",
        4, "کالا", "تعداد تولید", "ارزش فروش", "بهای مواد", "سود")
    {
    }
}
