/*
 * Two constructors build a per-table query and caption from a DocTypes value and hand them to
 * ReportForm. They then fill the pick list, whose chosen id replaces {2}.
 */
using ValdaLor.Code;

namespace EasyAccPlusServer.Report;

// The financial documents of one kind (receipts, payments, capital, withdrawals, incomes, costs) in the range, of every
// party (or kind, by the column given) or of the one picked.
public class AllFinanceReportForm : ReportForm
{
    public AllFinanceReportForm(DocTypes docType) : this(docType, "PersonID", "همه اشخاص", "SELECT ID, Name FROM Persons ORDER BY Name")
    {
    }

    /// <summary>
    /// The Received kind reads the Receive table, and every other kind uses its enum name as the
    /// table name. Summed 1 totals the amount column.
    /// </summary>
    protected AllFinanceReportForm(DocTypes docType, string column, string all, string list) : base(Caption(docType), Query(docType == DocTypes.Received ? "Receive" : docType.ToString(), column),
        1, "شماره", "تاریخ", "حساب", "طرف حساب", "شرح", "مبلغ")
    {
        FillFilter(all, list);
    }

    private static string Query(string table, string column)
    {
        // Column names are the table name plus a suffix: Pay gives PayID, PayDate and PayTotal
        // from [Pay]. An empty PersonName falls back to CounterTitle.
        return "SELECT " + table + "ID, " + table + "Date, AccTitle, iif(PersonName IS NULL OR PersonName = '', CounterTitle, PersonName), " + table + "Desc, " + table + "Total FROM [" + table
            + "] WHERE " + table + "Date >= {0} AND " + table + "Date < {1} AND (" + column + " = {2} OR {2} = -1) ORDER BY " + table + "Date, " + table + "ID";
    }

    private static string Caption(DocTypes docType)
    {
        switch (docType)
        {
            case DocTypes.Received: return "گزارش دریافت ها";
            case DocTypes.Pay: return "گزارش پرداخت ها";
            case DocTypes.Fund: return "گزارش سرمایه ها";
            case DocTypes.Harvest: return "گزارش برداشت ها";
            case DocTypes.Income: return "گزارش درآمدها";
            default: return "گزارش هزینه ها";
        }
    }
}
