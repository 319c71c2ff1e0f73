using ValdaLor.Forms;

namespace EasyAccPlusServer.Framework;

// The kinds of income (IncomeTypes, an income document's IncomeTypeID).
public class IncomeTypeListForm : TableListForm
{
    public IncomeTypeListForm() : base("انواع درآمدها", "IncomeTypes", "ID", new TableField("نوع درآمد", "Name", true))
    {
        UsedIn.Add(new[] { "Income", "IncomeTypeID" });
    }
}
