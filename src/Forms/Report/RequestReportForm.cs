/*
 * Lists requests dated at or after {0} and before {1}, ordered by date then ID. The LEFT JOINs
 * keep a request whose person or product row is missing; it shows with no name.
 */
namespace EasyAccPlusServer.Report;

// The goods asked for (the request list's rows) in the range.
public class RequestReportForm : ReportForm
{
    /// <summary>
    /// {2} keeps one PersonID, or every request when it is -1.
    /// </summary>
    public RequestReportForm() : base("گزارش درخواست کالا",
        "SELECT R.RequestDate, N.Name, P.ProductName, R.Description, R.Quantity FROM (Request AS R LEFT JOIN Persons AS N ON R.PersonID = N.ID)"
        + " LEFT JOIN Products AS P ON R.ProductID = P.ProductId WHERE R.RequestDate >= {0} AND R.RequestDate < {1} AND (R.PersonID = {2} OR {2} = -1) ORDER BY R.RequestDate, R.ID",
        1, "تاریخ", "درخواست کننده", "کالا", "شرح", "تعداد")
    {
        FillFilter("همه اشخاص", "SELECT ID, Name FROM Persons ORDER BY Name");
    }
}
