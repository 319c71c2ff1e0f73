namespace EasyAccPlusServer.Financial;

// FinancialListForm's new, edit and copy of a document of table Pay.
public class PayAddForm : FinancialAddForm
{
    public PayAddForm(int id, string mode) : base(id, "Pay", "سند پرداخت", mode)
    {
    }
}
