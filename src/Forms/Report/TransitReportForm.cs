/*
 * Lists transits dated at or after {0} and before {1}, ordered by date then ID, with the product
 * and both stores joined in by name. The nested LEFT JOINs keep a row whose product or store is
 * gone.
 */
namespace EasyAccPlusServer.Report;

// The stock moved between stores (the transit list's rows) in the range.
public class TransitReportForm : ReportForm
{
    /// <summary>
    /// {2} keeps one ProductID, or every transit when it is -1.
    /// </summary>
    public TransitReportForm() : base("گزارش انتقال بین انبارها",
        "SELECT T.TransitDate, P.ProductName, F.Name, S.Name, T.Description, T.Quantity FROM ((Transit AS T LEFT JOIN Products AS P ON T.ProductID = P.ProductId)"
        + " LEFT JOIN Stores AS F ON T.FromStoreID = F.ID) LEFT JOIN Stores AS S ON T.ToStoreID = S.ID WHERE T.TransitDate >= {0} AND T.TransitDate < {1} AND (T.ProductID = {2} OR {2} = -1) ORDER BY T.TransitDate, T.ID",
        1, "تاریخ", "کالا", "از انبار", "به انبار", "شرح", "تعداد")
    {
        FillFilter("همه کالاها", "SELECT ProductId, ProductName FROM Products ORDER BY ProductName");
    }
}
