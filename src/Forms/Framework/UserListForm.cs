using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Framework
{
    // The users (the rows of tbl_Users that User.Delete has not hidden), added and edited with their rights in
    // UserAddForm, deleted and made the default user (the one the start opens) through User.
    public class UserListForm : TableListForm
    {
        private readonly ToolStripButton tsbDefault = new ToolStripButton("کاربر پیش فرض");

        public UserListForm()
            : base("کاربران", "tbl_Users", "ID", new TableField("نام کاربری", "Name"), new TableField("نام", "FirstName"), new TableField("نام خانوادگی", "LastName"))
        {
            Fixed["Visible"] = 1;
            ts.Items.Insert(3, tsbDefault);
            tsbDefault.Click += (s, e) =>
            {
                if (lstLV.SelectedItems.Count > 0 && ua.HasAccess(AccessRules.Edit, true))
                    User.SetDefault((int)lstLV.SelectedItems[0].Tag);
            };
        }

        protected override bool OpenAddForm(int id)
        {
            return new UserAddForm(id).ShowDialog() == DialogResult.OK;
        }

        protected override bool CanDelete(int id)
        {
            string error = User.GetHasError(id);
            if (error != "")
                MessageBoxFa.Show(error, "حذف", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            return error == "";
        }

        protected override void DeleteRow(int id)
        {
            User.Delete(id);
        }
    }
}
