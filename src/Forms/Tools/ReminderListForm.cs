using Database.Maintenance;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Tools
{
    // The reminders (Reminder: a title, a date and a description). A new or changed reminder is unread (InUser 0):
    // the start shows it in ReminderForm once its date has come.
    public class ReminderListForm : TableListForm
    {
        public ReminderListForm()
            : base("یادآوری ها", "Reminder", "ID", new TableField("عنوان", "Title", true), new TableField("تاریخ", "RemDate", date: true), new TableField("توضیحات", "Description"))
        {
        }

        protected override bool OpenAddForm(int id)
        {
            if (!base.OpenAddForm(id)) return false;
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2("UPDATE Reminder SET InUser=0 WHERE InUser IS NULL OR ID=" + id);
            DatabaseHelper.MainConnection.Close();
            return true;
        }
    }
}
