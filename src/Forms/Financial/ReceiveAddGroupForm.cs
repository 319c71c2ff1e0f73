namespace EasyAccPlusServer.Financial;

// FinancialListForm's group add of documents of table Receive.
public class ReceiveAddGroupForm : FinancialAddGroupForm
{
    public ReceiveAddGroupForm() : base("Receive", "دریافت گروهی")
    {
    }
}
