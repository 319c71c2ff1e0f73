using ValdaLor.Forms;

namespace EasyAccPlusServer.Framework;

// The kinds of cost (CostTypes, a cost document's CostTypeID).
public class CostTypeListForm : TableListForm
{
    public CostTypeListForm() : base("انواع هزینه ها", "CostTypes", "ID", new TableField("نوع هزینه", "Name", true))
    {
        UsedIn.Add(new[] { "Cost", "CostTypeID" });
    }
}
