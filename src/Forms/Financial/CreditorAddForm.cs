namespace EasyAccPlusServer.Financial;

// FinancialListForm's new, edit and copy of a document of table Creditor.
public class CreditorAddForm : FinancialAddForm
{
    public CreditorAddForm(int id, string mode) : base(id, "Creditor", "بستانکار", mode)
    {
    }
}
