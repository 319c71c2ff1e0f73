namespace EasyAccPlusServer.Financial;

// FinancialListForm's new, edit and copy of a document of table Receive.
public class ReceiveAddForm : FinancialAddForm
{
    public ReceiveAddForm(int id, string mode) : base(id, "Receive", "سند دریافت", mode)
    {
    }
}
