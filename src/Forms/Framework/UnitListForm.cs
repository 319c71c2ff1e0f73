using ValdaLor.Forms;

namespace EasyAccPlusServer.Framework;

// The units of the products (Units).
public class UnitListForm : TableListForm
{
    public UnitListForm() : base("واحدهای کالا", "Units", "ID", new TableField("نام واحد", "Name", true))
    {
    }
}
