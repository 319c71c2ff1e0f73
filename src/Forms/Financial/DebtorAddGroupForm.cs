namespace EasyAccPlusServer.Financial;

// FinancialListForm's group add of documents of table Debtor.
public class DebtorAddGroupForm : FinancialAddGroupForm
{
    public DebtorAddGroupForm() : base("Debtor", "بدهکاران گروهی")
    {
    }
}
