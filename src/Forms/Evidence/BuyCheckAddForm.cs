namespace EasyAccPlusServer.Evidence;

// The BuyCheck register's cheque, opened by BuyCheckListForm (new "0", edit "1", copy "-1") and SellCheckListForm (spend).
public class BuyCheckAddForm : CheckAddForm
{
    public BuyCheckAddForm(int id, string mode) : base(id, mode, true)
    {
    }
}
