/*
 * Lists productions in date order, optionally for one product.
 */
namespace EasyAccPlusServer.Report;

// The productions (the production list's rows) in the range.
public class ManufactureReportForm : ReportForm
{
    /// <summary>
    /// The LEFT JOINs keep a production whose product or store row is missing, with empty names;
    /// Summed 1 totals Quantity.
    /// </summary>
    public ManufactureReportForm() : base("گزارش تولید کالا",
        "SELECT M.ManufactureDate, P.ProductName, S.Name, M.Description, M.Quantity FROM (Manufacture AS M LEFT JOIN Products AS P ON M.ProductID = P.ProductId)"
        + " LEFT JOIN Stores AS S ON M.StoreID = S.ID WHERE M.ManufactureDate >= {0} AND M.ManufactureDate < {1} AND (M.ProductID = {2} OR {2} = -1) ORDER BY M.ManufactureDate, M.ID",
        1, "تاریخ", "کالا", "انبار", "شرح", "تعداد")
    {
        // The picked product id fills {2}; -1 keeps all.
        FillFilter("همه کالاها", "SELECT ProductId, ProductName FROM Products ORDER BY ProductName");
    }
}
