using ValdaLor.Code;

namespace EasyAccPlusServer.Report;

public class CostReportForm : AllFinanceReportForm
{
    public CostReportForm() : base(DocTypes.Cost)
    {
    }
}
