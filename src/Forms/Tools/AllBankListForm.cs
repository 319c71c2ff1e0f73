using ValdaLor.Forms;

namespace EasyAccPlusServer.Tools;

// The banks of the country (AllBanks), whose names the bank accounts and cheques take.
public class AllBankListForm : TableListForm
{
    public AllBankListForm() : base("بانک های کشور", "AllBanks", "ID", new TableField("نام بانک", "Name", true))
    {
    }
}
