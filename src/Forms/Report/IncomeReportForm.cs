using ValdaLor.Code;

namespace EasyAccPlusServer.Report;

public class IncomeReportForm : AllFinanceReportForm
{
    public IncomeReportForm() : base(DocTypes.Income)
    {
    }
}
