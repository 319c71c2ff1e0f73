namespace EasyAccPlusServer.Financial;

// FinancialListForm's new, edit and copy of a document of table Debtor.
public class DebtorAddForm : FinancialAddForm
{
    public DebtorAddForm(int id, string mode) : base(id, "Debtor", "بدهکار", mode)
    {
    }
}
