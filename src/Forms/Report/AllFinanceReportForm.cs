using ValdaLor.Code;

namespace EasyAccPlusServer.Report;

// The financial documents of one kind (receipts, payments, capital, withdrawals, incomes, costs) in the range.
public class AllFinanceReportForm : ReportForm
{
    public AllFinanceReportForm(DocTypes docType) : base(Caption(docType), Query(docType == DocTypes.Received ? "Receive" : docType.ToString()),
        1, "شماره", "تاریخ", "حساب", "طرف حساب", "شرح", "مبلغ")
    {
        FillFilter("همه اشخاص", "SELECT ID, Name FROM Persons ORDER BY Name");
    }

    private static string Query(string table)
    {
        return "SELECT " + table + "ID, " + table + "Date, AccTitle, iif(PersonName IS NULL OR PersonName = '', CounterTitle, PersonName), " + table + "Desc, " + table + "Total FROM [" + table
            + "] WHERE " + table + "Date >= {0} AND " + table + "Date < {1} AND (PersonID = {2} OR {2} = -1) ORDER BY " + table + "Date, " + table + "ID";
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
