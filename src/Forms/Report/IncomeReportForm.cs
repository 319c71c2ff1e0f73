using ValdaLor.Code;

namespace EasyAccPlusServer.Report;

// The income documents, of every kind or of the one picked.
public class IncomeReportForm : AllFinanceReportForm
{
    public IncomeReportForm() : base(DocTypes.Income, "IncomeTypeID", "همه انواع درآمد", "SELECT ID, Name FROM IncomeTypes ORDER BY Name")
    {
    }
}
