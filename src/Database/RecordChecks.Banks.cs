using Database.Maintenance;
using ValdaLor.Controls;

// Checks on single records. A bank or cash box (BankListForm's delete): the default cash box stays, and so does an
// account that still holds a balance or a remainder.
internal static partial class RecordChecks
{
    public static bool CheckBankForDelete(int id)
    {
        string message = null;
        bool opened = DatabaseHelper.EnsureConnectionOpen();
        if (id == 0)
            message = "این حساب پیش فرض است.\n\rنمیتوانید این حساب را حذف کنید.";
        else if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM Banks WHERE (Balance <> 0 OR Unchecked <> 0) AND ID = " + id) > 0)
            message = "این حساب دارای مانده است.\n\rنمیتوانید این حساب را حذف کنید.";
        DatabaseHelper.CloseConnectionIfOpened(opened);
        if (message == null)
            return true;
        MessageBoxFa.Show(message, "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        return false;
    }
}
