namespace EasyAccPlusServer.Financial;

// FinancialListForm's group add of documents of table Creditor.
public class CreditorAddGroupForm : FinancialAddGroupForm
{
    public CreditorAddGroupForm() : base("Creditor", "بستانکاران گروهی")
    {
    }
}
