using ValdaLor.Code;

namespace EasyAccPlusServer.Report;

// The cost documents, of every kind or of the one picked.
public class CostReportForm : AllFinanceReportForm
{
    public CostReportForm() : base(DocTypes.Cost, "CostTypeID", "همه انواع هزینه", "SELECT ID, Name FROM CostTypes ORDER BY Name")
    {
    }
}
