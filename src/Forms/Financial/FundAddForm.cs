namespace EasyAccPlusServer.Financial;

// FinancialListForm's new, edit and copy of a document of table Fund.
public class FundAddForm : FinancialAddForm
{
    public FundAddForm(int id, string mode) : base(id, "Fund", "سند سرمایه", mode)
    {
    }
}
