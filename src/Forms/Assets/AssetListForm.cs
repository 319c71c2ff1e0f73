using ValdaLor.Forms;

namespace EasyAccPlusServer.Assets;

// The property and assets of the business (Assets).
public class AssetListForm : TableListForm
{
    public AssetListForm()
        : base("اموال و دارایی ها", "Assets", "ID", new TableField("نام", "Name", true), new TableField("کد اموال", "Code"),
            new TableField("ارزش", "Price", false, true), new TableField("توضیحات", "Description"))
    {
    }
}
