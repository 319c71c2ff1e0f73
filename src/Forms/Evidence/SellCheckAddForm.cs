namespace EasyAccPlusServer.Evidence;

// The SellCheck register's cheque, opened by SellCheckListForm (new, edit, Copy).
public class SellCheckAddForm : CheckAddForm
{
    public SellCheckAddForm(int id, string mode) : base(id, mode, false)
    {
    }
}
