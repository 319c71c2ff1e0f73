namespace EasyAccPlusServer.Financial;

// FinancialListForm's new, edit and copy of a document of table Cost.
public class CostAddForm : FinancialAddForm
{
    public CostAddForm(int id, string mode) : base(id, "Cost", "سند هزینه", mode)
    {
    }
}
