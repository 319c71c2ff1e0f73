using ValdaLor.Forms;

namespace EasyAccPlusServer.Products;

// The services: Products rows that keep no stock (IsService), with their price; one that an invoice line names is
// not deleted.
public class ServiceListForm : TableListForm
{
    public ServiceListForm()
        : base("خدمات", "Products", "ProductId", new TableField("نام خدمت", "ProductName", true),
            new TableField("مبلغ", "SellingPrice", false, true), new TableField("توضیحات", "Note"))
    {
        Fixed["IsService"] = 1;
        foreach (string table in new[] { "Buygoods", "Sellgoods", "Returngoods", "Backgoods" })
            UsedIn.Add(new[] { table, "ProductID" });
    }
}
