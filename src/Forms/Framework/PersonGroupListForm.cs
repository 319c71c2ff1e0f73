using ValdaLor.Forms;

namespace EasyAccPlusServer.Framework;

// The groups of persons (PERSONGROUPS, a person's GROUP_ID).
public class PersonGroupListForm : TableListForm
{
    public PersonGroupListForm() : base("گروه بندی اشخاص", "PERSONGROUPS", "ID", new TableField("نام گروه", "NAME", true))
    {
        UsedIn.Add(new[] { "Persons", "GROUP_ID" });
    }
}
