using ValdaLor.Forms;

namespace EasyAccPlusServer.Storehouse;

// Each store's products and their stock (Stock), as the warehouse documents, transits and productions leave it.
public class StoreProductListForm : TableListForm
{
    public StoreProductListForm() : base("موجودی کالا در انبارها",
        "(SELECT S.*, T.Name AS StoreName, P.ProductName FROM (Stock S INNER JOIN Stores T ON T.ID = S.StoreID) INNER JOIN Products P ON P.ProductId = S.ProCode) AS S",
        "StoreID", new TableField("انبار", "StoreName"), new TableField("کالا", "ProductName"), new TableField("موجودی", "Qty1", false, true))
    {
        ts.Items.Remove(tsbAdd);
        ts.Items.Remove(tsbEdit);
        ts.Items.Remove(tsbDelete);
    }

    protected override bool OpenAddForm(int id)
    {
        return false;
    }
}
