using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Database.Maintenance;

namespace EasyAccPlusServer.Storehouse;

// The warehouse documents of one kind (Enter, Exit, InBack, OutBack: their tables), each with its store and the
// quantity of its lines; new and edit through the kind's add form, delete with the stock taken back, print
// (WarehousePrintForm) and, for an exit, its dispatch label (SendPrintFrom). Rights by the menu's tag (EnterListForm ...).
public class WarehouseListForm : TableListForm
{
    private static readonly string[] titles = { "رسید ورود به انبار", "حواله خروج از انبار", "برگشت به انبار", "برگشت از انبار" };
    private readonly DocTypes docType;
    private readonly string kind;
    private readonly ToolStripButton tsbPrint = new ToolStripButton("چاپ"), tsbSend = new ToolStripButton("برچسب ارسال");

    public WarehouseListForm(DocTypes docType) : this(docType, docType.ToString())
    {
    }

    private WarehouseListForm(DocTypes docType, string t) : base(titles[docType - DocTypes.Enter],
        $"(SELECT W.*, G.StoreName, G.Quantity FROM [{t}] W LEFT JOIN (SELECT {t}ID AS DocID, MAX(StoreName) AS StoreName, SUM(Quantity) AS Quantity FROM {t}goods GROUP BY {t}ID) G ON G.DocID = W.{t}ID) AS W",
        t + "ID", new TableField("شماره", t + "Number"), new TableField("تاریخ", t + "Date"), new TableField("طرف حساب", "PersonName"),
        new TableField("انبار", "StoreName"), new TableField("تعداد", "Quantity", false, true), new TableField("فاکتور", "FactorID"))
    {
        this.docType = docType;
        kind = t;
        ua = UserAccess.GetFromTag(t + "ListForm");
        ts.Items.Insert(3, tsbPrint);
        tsbSend.Visible = docType == DocTypes.Exit;
        ts.Items.Insert(4, tsbSend);
        tsbPrint.Click += (s, e) => { if (lstLV.SelectedItems.Count > 0) new WarehousePrintForm((int)lstLV.SelectedItems[0].Tag, 1, docType).ShowDialog(); };
        tsbSend.Click += (s, e) => { if (lstLV.SelectedItems.Count > 0) new SendPrintFrom((int)lstLV.SelectedItems[0].Tag).ShowDialog(); };
    }

    protected override bool OpenAddForm(int id)
    {
        Form form = docType switch
        {
            DocTypes.Enter => new EnterAddForm(id, 0, ""),
            DocTypes.Exit => new ExitAddForm(id, 0, ""),
            DocTypes.InBack => new InBackAddForm(id, 0, ""),
            _ => new OutBackAddForm(id, 0, "")
        };
        return form.ShowDialog() == DialogResult.OK;
    }

    protected override void DeleteRow(int id)
    {
        Utils.OpenConnection();
        WarehouseAddForm.Delete(kind, id);
        DatabaseHelper.MainConnection.Close();
    }
}
