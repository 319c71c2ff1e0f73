using ValdaLor.Forms;

namespace EasyAccPlusServer.Products;

// The product groups (ProCategory rows of CatType 'B'), the top level of the product list's tree; a group that has
// sub-groups is not deleted.
public class GroupListForm : TableListForm
{
    public GroupListForm() : base("گروه های کالا", "ProCategory", "CatCode", new TableField("نام گروه", "CatName", true))
    {
        Fixed["CatType"] = "B";
        Fixed["ParentCode"] = 0;
        UsedIn.Add(new[] { "ProCategory", "ParentCode" });
    }
}
