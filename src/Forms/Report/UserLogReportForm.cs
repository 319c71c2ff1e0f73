namespace EasyAccPlusServer.Report;

// What the users did in the range, as the program logs it in [log].
public class UserLogReportForm : ReportForm
{
    public UserLogReportForm() : base("گزارش عملکرد کاربران",
        "SELECT date_time, user_name, user_full_name, log_name, log_desc FROM [log] WHERE date_time >= {0} AND date_time < {1} AND (user_id = {2} OR {2} = -1) ORDER BY date_time",
        0, "تاریخ", "کاربر", "نام کاربر", "عملیات", "شرح")
    {
        FillFilter("همه کاربران", "SELECT ID, Name FROM tbl_Users ORDER BY Name");
    }
}
