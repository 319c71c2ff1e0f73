namespace EasyAccPlusServer.Financial;

// FinancialListForm's group add of documents of table Pay.
public class PayAddGroupForm : FinancialAddGroupForm
{
    public PayAddGroupForm() : base("Pay", "پرداخت گروهی")
    {
    }
}
