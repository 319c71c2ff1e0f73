using ValdaLor.Forms;

namespace EasyAccPlusServer.Tools;

// The phone book: the persons' phone numbers and addresses, searchable; the person list's add, edit and delete.
public class TellListForm : Framework.PersonListForm
{
    public TellListForm()
        : base("دفترچه تلفن", new TableField("نام", "Name"), new TableField("تلفن", "Tel"), new TableField("موبایل", "Mobile"),
            new TableField("فکس", "Fax"), new TableField("آدرس", "Address"))
    {
    }
}
