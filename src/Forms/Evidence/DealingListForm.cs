using ValdaLor.Forms;

namespace EasyAccPlusServer.Evidence;

// The dealings with parties (MainForm's OpenDealingList): date, party, subject and amount, on table Dealing.
public class DealingListForm : TableListForm
{
    public DealingListForm() : base("فهرست معاملات", "Dealing", "DealingID",
        new TableField("تاریخ", "DealingDate", false, false, null, true),
        new TableField("طرف معامله", "PersonID", true, false, "SELECT ID, Name FROM Persons ORDER BY Name"),
        new TableField("موضوع", "DealingTitle", true),
        new TableField("مبلغ", "DealingTotal", true, true),
        new TableField("توضیحات", "DealingDesc"))
    {
    }
}
