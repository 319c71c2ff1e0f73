namespace EasyAccPlusServer.Report;

// The stock of each store by the warehouse documents: what came in and went out in the range, and what is left at its end.
public class ProductStoreReportForm : ReportForm
{
    public ProductStoreReportForm() : base("گزارش موجودی انبارها",
        "SELECT StoreName, ProductName, SUM(iif(D >= {0}, QIn, 0.0)), SUM(iif(D >= {0}, QOut, 0.0)), SUM(QIn - QOut) FROM (" + Union("SELECT T.{0}Date AS D, G.StoreID, G.StoreName, G.ProductID, G.ProductName, {1} AS QIn, {2} AS QOut FROM [{0}] AS T INNER JOIN {0}goods AS G ON T.{0}ID = G.{0}ID",
            new[] { "Enter", "G.Quantity", "0.0" }, new[] { "InBack", "G.Quantity", "0.0" }, new[] { "Exit", "0.0", "G.Quantity" }, new[] { "OutBack", "0.0", "G.Quantity" })
        + ") AS W WHERE D < {1} AND (StoreID = {2} OR {2} = -1) GROUP BY StoreID, StoreName, ProductID, ProductName ORDER BY StoreName, ProductName",
        3, "انبار", "کالا", "وارده", "صادره", "موجودی")
    {
        FillFilter("همه انبارها", "SELECT ID, Name FROM Stores ORDER BY Name");
    }
}
