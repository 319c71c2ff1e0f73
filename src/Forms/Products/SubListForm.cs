using ValdaLor.Forms;

namespace EasyAccPlusServer.Products;

// The product sub-groups (ProCategory rows of CatType 'S' under a group), which a product's CategoryId names.
public class SubListForm : TableListForm
{
    public SubListForm()
        : base("زیر گروه های کالا", "ProCategory", "CatCode", new TableField("نام زیر گروه", "CatName", true),
            new TableField("گروه", "ParentCode", false, false, "SELECT CatCode, CatName FROM ProCategory WHERE CatType='B'"))
    {
        Fixed["CatType"] = "S";
        UsedIn.Add(new[] { "Products", "CategoryId" });
    }
}
