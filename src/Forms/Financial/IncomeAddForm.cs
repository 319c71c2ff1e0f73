namespace EasyAccPlusServer.Financial;

// FinancialListForm's new, edit and copy of a document of table Income.
public class IncomeAddForm : FinancialAddForm
{
    public IncomeAddForm(int id, string mode) : base(id, "Income", "سند درآمد", mode)
    {
    }
}
