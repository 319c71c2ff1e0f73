/*
 * A read-only view built in the constructor. A header shows the program's assembly version next to
 * the one GetDatabaseVersion returns, and below it are the TblTrace rows, newest first.
 */
using System.Data.OleDb;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyAccPlusServer.About;

// The program's version, the version this database was last run with (TblOptions, which LogNewerAppVersion
// raises), and the trace the program keeps in it (TblTrace: the days it checked for updates).
public class HistoryForm : LocalForm
{
    public HistoryForm()
    {
        ListView traceList = new ListView { Name = "traceList", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        traceList.Columns.Add("تاریخ", 120);
        traceList.Columns.Add("رویداد", 200);
        traceList.Columns.Add("نتیجه", 250);
        Controls.Add(traceList);
        // GetDatabaseVersion opens and closes MainConnection itself, so it is called before this
        // form opens the connection for its reader.
        Controls.Add(new Label
        {
            Dock = DockStyle.Top, Height = 30,
            Text = "نسخه برنامه: " + Assembly.GetExecutingAssembly().GetName().Version + "    نسخه پایگاه داده: " + DatabaseHelper.GetDatabaseVersion()
        });
        Utils.OpenConnection();
        OleDbDataReader reader = new OleDbCommand("SELECT CreateDate, Query_to_Execute, QueryResult FROM TblTrace ORDER BY CreateDate DESC", DatabaseHelper.MainConnection).ExecuteReader();
        while (reader.Read())
            traceList.Items.Add(new ListViewItem(new[] { reader["CreateDate"].ToString(), reader["Query_to_Execute"].ToString(), reader["QueryResult"].ToString() }));
        reader.Close();
        DatabaseHelper.MainConnection.Close();
        ClientSize = new Size(600, 350);
        Name = "HistoryForm";
        Text = "تاریخچه نسخه‌ها";
        ControlTools.SetFormFont(this);
    }
}
