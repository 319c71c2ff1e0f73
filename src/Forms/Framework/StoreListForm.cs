using ValdaLor.Forms;

namespace EasyAccPlusServer.Framework;

// The stores (Stores); one that a warehouse document line, a transit or a production names stays.
public class StoreListForm : TableListForm
{
    public StoreListForm() : base("فهرست انبارها", "Stores", "ID", new TableField("نام انبار", "Name", true))
    {
        foreach (string t in new[] { "Enter", "Exit", "InBack", "OutBack" })
            UsedIn.Add(new[] { t + "goods", "StoreID" });
        UsedIn.Add(new[] { "Transit", "FromStoreID" });
        UsedIn.Add(new[] { "Transit", "ToStoreID" });
        UsedIn.Add(new[] { "Manufacture", "StoreID" });
    }
}
