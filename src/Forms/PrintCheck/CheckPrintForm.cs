/*
 * The constructor builds the boxes and wires preview and print to one PrintDocument. For a
 * non-zero id, it reads the cheque's row using the column names in CheckAddForm's sell or buy
 * arrays. PrintPage draws from the boxes and the words label at print time, so any edits made
 * after loading are what gets printed.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using EasyAccPlusServer.Evidence;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Database.Maintenance;
using PersianDateUtilities;

namespace EasyAccPlusServer.PrintCheck;

// A cheque laid out to print (the registers' cheque print and MainForm's PrintBuyCheck, which opens it empty): its
// date, date in words, amount, amount in words and payee, filled from the cheque of the register when it has an id.
public class CheckPrintForm : LocalForm
{
    private readonly TextBox dateTextBox = new TextBox { Name = "dateTextBox" }, amountTextBox = new TextBox { Name = "amountTextBox" }, payeeTextBox = new TextBox { Name = "payeeTextBox" };
    private readonly Label wordsLabel = new Label { Name = "wordsLabel", Location = new Point(20, 102), Size = new Size(350, 40) };
    private readonly PrintDocument document = new PrintDocument();
    private readonly Button previewButton = new Button { Text = "پیش نمایش", Bounds = new Rectangle(190, 150, 80, 28) };
    private readonly Button printButton = new Button { Text = "چاپ", Bounds = new Rectangle(100, 150, 80, 28) };

    public CheckPrintForm(int id, DocTypes docType)
    {
        Text = "چاپ چک";
        DialogLayout.AddRows(this, new[] { "تاریخ :", "مبلغ :", "در وجه :" }, new Control[] { dateTextBox, amountTextBox, payeeTextBox });
        previewButton.Click += (s, e) => new PrintPreviewDialog { Document = document }.ShowDialog();
        printButton.Click += (s, e) => { if (new PrintDialog { Document = document }.ShowDialog() == DialogResult.OK) document.Print(); };
        // The words follow every change of the amount, including the change made when a record is
        // loaded. Text that does not parse as a number clears them.
        amountTextBox.TextChanged += (s, e) => wordsLabel.Text = double.TryParse(amountTextBox.Text, out double amount) ? PersianDateHelper.NumberToWords(amount) + " " + CurrencyLabel.Currency : "";
        document.PrintPage += PrintPage;
        Controls.AddRange(new Control[] { wordsLabel, previewButton, printButton });
        ClientSize = new Size(380, 190);
        ControlTools.SetFormFont(this);

        // Only cols[0] (table), cols[1] (id column), cols[6] (payee), cols[7] (amount) and cols[8]
        // (date) are used here.
        string[] cols = docType == DocTypes.SellCheck ? CheckAddForm.SellCols : CheckAddForm.BuyCols;
        dateTextBox.Text = PersianDateHelper.FormatPersianDateNumeric(DateTime.Today);
        // With id 0, the form opens with only today's date filled in.
        if (id == 0) return;
        Utils.OpenConnection();
        OleDbDataReader Dr = new OleDbCommand("SELECT * FROM " + cols[0] + " WHERE " + cols[1] + "=" + id, DatabaseHelper.MainConnection).ExecuteReader();
        if (Dr.Read())
        {
            // The date column is cast directly to DateTime.
            dateTextBox.Text = PersianDateHelper.FormatPersianDateNumeric((DateTime)Dr[cols[8]]);
            amountTextBox.Text = Dr[cols[7]].ToString();
            payeeTextBox.Text = Dr[cols[6]].ToString();
        }
        Dr.Close();
        DatabaseHelper.MainConnection.Close();
    }

    // The cheque's lines from the right: date and date in words, amount in words, payee, amount in figures.
    private void PrintPage(object sender, PrintPageEventArgs e)
    {
        // Digits are converted to Latin before the date is validated, so a date typed with Persian
        // digits still gets its words. An invalid date is printed without them.
        string date = PersianDateHelper.ToLatinDigits(dateTextBox.Text);
        string[] lines = { "تاریخ : " + dateTextBox.Text + (PersianDateHelper.IsValidPersianDate(date) ? "   " + PersianDateHelper.FormatDateInWords(PersianDateHelper.ParsePersianDate(date)) : ""),
            "مبلغ : " + wordsLabel.Text, "در وجه : " + payeeTextBox.Text, "مبلغ به عدد : " + amountTextBox.Text };
        StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft);
        // Each line is drawn 40 pixels below the previous one, inside the page margins,
        // right-to-left and in the form's font.
        for (int i = 0; i < lines.Length; i++)
            e.Graphics.DrawString(lines[i], Font, Brushes.Black, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top + 40 * i, e.MarginBounds.Width, 30), format);
    }
}
