namespace EasyAccPlusServer.Report;

// The stock of each store as the warehouse documents, transits and productions move it: what came in and went out in
// the range, and what is left at its end.
public class ProductStoreReportForm : ReportForm
{
    public ProductStoreReportForm() : base("گزارش موجودی انبارها",
        "SELECT S.Name, P.ProductName, SUM(iif(W.D >= {0}, W.QIn, 0.0)), SUM(iif(W.D >= {0}, W.QOut, 0.0)), SUM(W.QIn - W.QOut) FROM (("
        + Union("SELECT T.{0}Date AS D, G.StoreID AS SID, G.ProductID AS PID, {1} AS QIn, {2} AS QOut FROM [{0}] AS T INNER JOIN {0}goods AS G ON T.{0}ID = G.{0}ID",
            new[] { "Enter", "G.Quantity", "0.0" }, new[] { "InBack", "G.Quantity", "0.0" }, new[] { "Exit", "0.0", "G.Quantity" }, new[] { "OutBack", "0.0", "G.Quantity" })
        + " UNION ALL SELECT TransitDate, FromStoreID, ProductID, 0.0, Quantity FROM Transit UNION ALL SELECT TransitDate, ToStoreID, ProductID, Quantity, 0.0 FROM Transit"
        + " UNION ALL SELECT ManufactureDate, StoreID, ProductID, Quantity, 0.0 FROM Manufacture"
        + " UNION ALL SELECT M.ManufactureDate, M.StoreID, F.PartID, 0.0, F.Quantity * M.Quantity FROM Manufacture AS M INNER JOIN Formula AS F ON F.ProductID = M.ProductID"
        + ") AS W INNER JOIN Stores AS S ON W.SID = S.ID) INNER JOIN Products AS P ON W.PID = P.ProductId WHERE W.D < {1} AND (W.SID = {2} OR {2} = -1)"
        + " GROUP BY S.ID, S.Name, P.ProductId, P.ProductName ORDER BY S.Name, P.ProductName",
        3, "انبار", "کالا", "وارده", "صادره", "موجودی")
    {
        FillFilter("همه انبارها", "SELECT ID, Name FROM Stores ORDER BY Name");
    }
}
