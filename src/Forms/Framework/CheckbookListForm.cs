using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Framework;

// The cheque books (MainForm's OpenCheckbookList), each of a bank; its leaves button opens ChecksheetListForm for the
// chosen book. A book that has leaves is not deleted.
public class CheckbookListForm : TableListForm
{
    private readonly ToolStripButton leavesButton = new ToolStripButton("برگ های دسته چک");

    public CheckbookListForm() : base("دسته چک ها", "Checkbook", "CheckbookID",
        new TableField("عنوان دسته چک", "CheckbookName", true),
        new TableField("بانک", "BankID", false, false, "SELECT ID, Name FROM Banks ORDER BY ID"))
    {
        UsedIn.Add(new[] { "Checksheet", "CheckbookID" });
        leavesButton.Click += (s, e) =>
        {
            if (lstLV.SelectedItems.Count > 0)
                new ChecksheetListForm((int)lstLV.SelectedItems[0].Tag, lstLV.SelectedItems[0].Text) { MdiParent = MdiParent }.Show();
        };
        ts.Items.Insert(3, leavesButton);
    }
}
