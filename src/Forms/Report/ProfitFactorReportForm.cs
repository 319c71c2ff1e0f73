namespace EasyAccPlusServer.Report;

// The profit of the sell invoices' lines (of every product, or of the one given): the sell amount, less the line's share
// (by its amount) of the invoice's own discount, less the buy price.
public class ProfitFactorReportForm : ReportForm
{
    private const string Amount = "(G.Quantity * G.Price - G.Discount - T.SellDiscount * (G.Quantity * G.Price - G.Discount) / (SELECT SUM(L.Quantity * L.Price - L.Discount) FROM Sellgoods AS L WHERE L.SellID = T.SellID))";

    public ProfitFactorReportForm(int productId) : base("گزارش سود فاکتورها",
        "SELECT T.SellDate, T.SellNumber, T.PersonName, G.ProductName, G.Quantity, " + Amount + ", G.Quantity * P.BuyingPrice, " + Amount + " - G.Quantity * P.BuyingPrice"
        + " FROM ([Sell] AS T INNER JOIN Sellgoods AS G ON T.SellID = G.SellID) INNER JOIN Products AS P ON G.ProductID = P.ProductId"
        + " WHERE T.SellPre = FALSE AND T.SellDate >= {0} AND T.SellDate < {1} AND (G.ProductID = {2} OR {2} = -1) ORDER BY T.SellDate, T.SellID",
        4, "تاریخ", "شماره فاکتور", "خریدار", "کالا", "تعداد", "مبلغ فروش", "قیمت خرید", "سود")
    {
        FillFilter("همه کالاها", "SELECT ProductId, ProductName FROM Products ORDER BY ProductName", productId > 0 ? productId : -1);
    }
}
