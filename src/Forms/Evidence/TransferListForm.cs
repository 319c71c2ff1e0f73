using ValdaLor.Forms;

namespace EasyAccPlusServer.Evidence;

// Money moved from one bank or cash box to another (MainForm's OpenTransferList), on table Transfer.
public class TransferListForm : TableListForm
{
    public TransferListForm() : base("اسناد انتقال وجه", "Transfer", "TransferID",
        new TableField("تاریخ", "TransferDate", false, false, null, true),
        new TableField("از حساب", "FromBankID", true, false, "SELECT ID, Name FROM Banks ORDER BY ID"),
        new TableField("به حساب", "ToBankID", true, false, "SELECT ID, Name FROM Banks ORDER BY ID"),
        new TableField("مبلغ", "TransferTotal", true, true),
        new TableField("توضیحات", "TransferDesc"))
    {
    }
}
