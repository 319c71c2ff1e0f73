using ValdaLor.Forms;

namespace EasyAccPlusServer.Manufacturing;

// The formulas of made products (Formula): one row a part and its quantity in one of the product.
public class FormulaListForm : TableListForm
{
    private const string Products = "SELECT ProductId, ProductName FROM Products ORDER BY ProductName";

    public FormulaListForm() : base("فرمول‌های تولید", "Formula", "ID", new TableField("کالای تولیدی", "ProductID", false, false, Products),
        new TableField("جزء", "PartID", false, false, Products), new TableField("مقدار", "Quantity", true, true))
    {
    }
}
