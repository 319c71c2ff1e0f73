using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PersianDateUtilities;
using ValdaLor.Classes;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Report
{
    // The backups that were made (the log's rows of type 1 that the backup code writes, newest first): when, which
    // kind and where, with their count, as an HTML report to print or preview.
    public class BackupReportForm : ReportPageForm
    {
        public BackupReportForm() : base("گزارش پشتیبان ها", new Size(800, 500))
        {
            List<string[]> rows = Log.GetList().Where(log => log.Type == 1).Select((log, i) => new[] { (i + 1).ToString(),
                PersianDateHelper.FormatPersianDateNumeric(log.DateAndTime) + " " + log.DateAndTime.ToString("HH:mm"), log.Name, log.Desc }).ToList();
            rows.Add(new[] { "", "تعداد", rows.Count.ToString(), "" });
            reportBrowser.DocumentText = ReceiptPrinting.ReceiptBuilder.BuildReport("گزارش پشتیبان ها",
                new List<string> { "ردیف", "تاریخ", "نوع", "مسیر" }, rows, null, false);
        }
    }
}
