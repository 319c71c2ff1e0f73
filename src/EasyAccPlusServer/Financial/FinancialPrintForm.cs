/*
 * Builds and shows a printable HTML receipt for one financial record, chosen by its numeric id,
 * its FinanceTypes kind and a paper mode, inside an embedded WebBrowser that the toolbar and
 * shortcut keys print, preview, set up or export. The constructor turns the finance type into
 * table names, column prefixes, header strings, checkbox captions and visibility, and the window
 * title, and ShowReport reads all of these later. ShowReport fills two lists, tags and values,
 * runs one SQL query for the record, may load a table of checks, and passes everything to
 * PrintTextBuilder for the HTML. The Load handler hooks the paper-size combo and the key handler,
 * then renders once. After that, each change of paper size or of an option checkbox rebuilds the
 * whole document from the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using AppState;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using LabelPrinting;
using PersianDateUtilities;
using ReceiptPrinting;
using CurrencyLabel = ValdaLor.Controls.CurrencyLabel;

namespace EasyAccPlusServer.Financial
{
  public class FinancialPrintForm : LocalForm
  {
    /// <summary>
    /// Rebuilt from scratch on every ShowReport call. Both lists reach eight entries before the
    /// optional invoice and description pairs, so each value stays at the same index as one tag.
    /// </summary>
    private List<string> _newTags;
    private List<string> _newValues;
    /// <summary>
    /// Key of the record to print. It is joined as text into every WHERE clause that ShowReport
    /// builds.
    /// </summary>
    private int _number;
    private FinanceTypes _type;
    /// <summary>
    /// Paper mode given to the constructor. Thermal selects the wide-page builder; the other modes
    /// use the combo box's A4/A5 choice.
    /// </summary>
    private PrintTypes _typenow;
    /// <summary>
    /// Used in the logo tags and in the template name "Receipt-" + tableName handed to the text
    /// builder.
    /// </summary>
    private string tableName;
    /// <summary>
    /// Prefix for most column reads in ShowReport, such as tableName2 + ".هزینه". It is empty for
    /// Harvest, Fund, Cost, Income and Transfer, which makes those names start with a bare dot.
    /// </summary>
    private string tableName2;
    /// <summary>
    /// Prefix for the record-number and invoice-number column reads; empty only for Dealing.
    /// </summary>
    private string tableSoftware;
    /// <summary>
    /// Header text added to the tag list. The thermal layout appends a print-date caption to it.
    /// </summary>
    private string tag;
    /// <summary>
    /// Second header tag. It is used only when the type is neither Transfer nor Dealing, since
    /// those two get fixed person captions.
    /// </summary>
    private string tag2;
    /// <summary>
    /// Invoice-date tag. It is set only for BuyCheck and SellCheck, the only types that add it to
    /// the tag list.
    /// </summary>
    private string tag3;

    private IContainer components;
    private ToolStripButton tsBtPrintPreview;
    private ToolStripButton tsBtPrint;
    private ToolStripButton ts_bt_setup;
    private ToolStrip toolStrip1;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripComboBox comboBox1;
    private ToolStripButton ts_bt_pdf;
    private ToolStrip toolStrip2;
    /// <summary>
    /// Holds the generated HTML. Printing, preview, page setup and export all act on this control.
    /// </summary>
    private WebBrowser WebBr_Print;
    /// <summary>
    /// The five option checkboxes share one CheckedChanged handler that re-renders the report. The
    /// constructor relabels them or hides them for each finance type.
    /// </summary>
    private ToolStripCheckBox tsCheckBox1;
    private ToolStripCheckBox tsCheckBox2;
    private ToolStripCheckBox tsCheckBox3;
    private ToolStripCheckBox tsCheckBox4;
    private ToolStripCheckBox tsCheckBox5;

    /// <summary>
    /// Only sets up the form. The report is first built in the Load handler, once the combo's
    /// change event is hooked, so setting SelectedIndex here triggers no query.
    /// </summary>
    public FinancialPrintForm(int id , PrintTypes mode , FinanceTypes type)
    {
      InitializeComponent();
      ControlTools.SetFormFont(this);
      _number = id;
      _type = type;
      _typenow = mode;

      // A4 and A5 pick combo entries 0 and 1. Thermal leaves the combo unselected and hidden,
      // makes the window smaller, and gives the PDF button a copy caption, although it still calls
      // the same export handler.
      switch (_typenow)
      {
        case PrintTypes.A4 :
          comboBox1.SelectedIndex = 0;
          break;
        case PrintTypes.A5 :
          comboBox1.SelectedIndex = 1;
          break;
        case PrintTypes.Thermal:
          Size = new System.Drawing.Size(550 , 500);
          comboBox1.Visible = false;
          ts_bt_pdf.Text = "کپي";
          break;
      }

      // Maps the finance type to its tables and captions. Pay/PayLoan and Received/ReceivedLoan
      // share settings, and Wage reuses the payment tables with its own title. Only BuyCheck and
      // SellCheck keep checkboxes 4 and 5 visible.
      switch (type)
      {
        case FinanceTypes.Pay :
        case FinanceTypes.PayLoan :
          tableName = "پرداخت_ها";
          tableName2 = "جزئيات_پرداخت_ها";
          tableSoftware = "نام_نرم_افزار";
          tag = "پرداخت_ها.شماره_پرداخت";
          tag2 = "پرداخت_ها.توضيحات";
          tsCheckBox1.Text = "شماره پرداخت";
          tsCheckBox2.Text = "شماره فاکتور";
          tsCheckBox4.Visible = false;
          tsCheckBox5.Visible = false;
          Text = "پرداخت های مالی";
          break;
        case FinanceTypes.Received :
        case FinanceTypes.ReceivedLoan :
          tableName = "دريافت_ها";
          tableName2 = "جزئيات_دريافت_ها";
          tableSoftware = "نام_نرم_افزار";
          tag = "دريافت_ها.شماره_دريافت";
          tag2 = "دريافت_ها.توضيحات";
          tsCheckBox1.Text = "شماره دريافت";
          tsCheckBox2.Text = "شماره فاکتور";
          tsCheckBox4.Visible = false;
          tsCheckBox5.Visible = false;
          Text = "دريافت های مالی";
          break;
        // Dealing has no record-number tag and no software-table prefix, and it hides the user
        // checkbox because its values come from the account row instead.
        case FinanceTypes.Dealing :
          tableName = "طرف_حساب_ها";
          tableName2 = "فاکتورها_خريد_و_فروش";
          tableSoftware = "";
          tag = "";
          tag2 = "طرف_حساب_ها.توضيحات";
          tsCheckBox1.Text = "شماره فاکتور";
          tsCheckBox2.Text = "وضعیت";
          tsCheckBox2.Visible = false;
          tsCheckBox4.Visible = false;
          tsCheckBox5.Visible = false;
          Text = "کارت پرونده";
          break;
        case FinanceTypes.Harvest :
          tableName = "برداشت_ها";
          tableName2 = "";
          tableSoftware = "نام_نرم_افزار";
          tag = "برداشت_ها.شماره_برداشت";
          tag2 = "برداشت_ها.توضيحات";
          tsCheckBox1.Text = "شماره برداشت";
          tsCheckBox2.Text = "شماره فاکتور";
          tsCheckBox4.Visible = false;
          tsCheckBox5.Visible = false;
          Text = "برداشت  ها";
          break;
        case FinanceTypes.Fund :
          tableName = "سرمایه_ها";
          tableName2 = "";
          tableSoftware = "نام_نرم_افزار";
          tag = "سرمایه_ها.شماره_سرمایه";
          tag2 = "سرمایه_ها.توضيحات";
          tsCheckBox1.Text = "شماره سرمایه";
          tsCheckBox2.Text = "شماره فاکتور";
          tsCheckBox4.Visible = false;
          tsCheckBox5.Visible = false;
          Text = "صندوق ها";
          break;
        case FinanceTypes.Cost :
          tableName = "هزینه";
          tableName2 = "";
          tableSoftware = "نام_نرم_افزار";
          tag = "هزینه.شماره_هزینه";
          tag2 = "هزینه.توضیحات";
          tsCheckBox1.Text = "شماره هزينه";
          tsCheckBox2.Text = "شماره فاکتور";
          tsCheckBox4.Visible = false;
          tsCheckBox5.Visible = false;
          Text = "هزينه هاي جاری";
          break;
        case FinanceTypes.Income :
          tableName = "درآمد";
          tableName2 = "";
          tableSoftware = "نام_نرم_افزار";
          tag = "درآمد.شماره_درآمد";
          tag2 = "درآمد.توضیحات";
          tsCheckBox1.Text = "شماره درآمد";
          tsCheckBox2.Text = "شماره فاکتور";
          tsCheckBox4.Visible = false;
          tsCheckBox5.Visible = false;
          Text = "درآمد های جاری";
          break;
        case FinanceTypes.BuyCheck :
          tableName = "فاکتورها_خريد_و_فروش";
          tableName2 = "جزئيات_فاکتورهای_خريد_و_فروش";
          tableSoftware = "نام_نرم_افزار";
          tag = "فاکتورها_خريد_و_فروش.شماره_خريد";
          tag2 = "فاکتورها_خريد_و_فروش.توضيحات";
          tag3 = "فاکتورها_خريد_و_فروش.تاريخ_خريد";
          tsCheckBox1.Text = "شماره فاکتور";
          tsCheckBox2.Text = "شماره فاکتور";
          Text = "چاپ فاکتور";
          break;
        case FinanceTypes.SellCheck :
          tableName = "فاکتورها_خريد_و_فروش";
          tableName2 = "جزئيات_فاکتورهای_خريد_و_فروش";
          tableSoftware = "نام_نرم_افزار";
          tag = "فاکتورها_خريد_و_فروش.شماره_فروش";
          tag2 = "فاکتورها_خريد_و_فروش.توضيحات";
          tag3 = "فاکتورها_خريد_و_فروش.تاريخ_فروش";
          tsCheckBox4.Text = "تاريخ فاکتور";
          tsCheckBox1.Text = "شماره فاکتور";
          tsCheckBox2.Text = "شماره فاکتور";
          Text = "چاپ فاکتور";
          break;
        case FinanceTypes.Transfer :
          tableName = "انتقال_پول";
          tableName2 = "";
          tableSoftware = "نام_نرم_افزار";
          tag = "";
          tag2 = "انتقال_پول.توضيحات";
          tsCheckBox1.Text = "شماره انتقال";
          tsCheckBox2.Text = "شماره فاکتور";
          tsCheckBox2.Visible = false;
          tsCheckBox4.Visible = false;
          tsCheckBox5.Visible = false;
          Text = "انتقال های مالی";
          break;
        case FinanceTypes.Wage :
          tableName = "پرداخت_ها";
          tableName2 = "جزئيات_پرداخت_ها";
          tableSoftware = "نام_نرم_افزار";
          tag = "پرداخت_ها.شماره_پرداخت";
          tag2 = "پرداخت_ها.توضيحات";
          tsCheckBox1.Text = "شماره پرداخت";
          tsCheckBox2.Text = "شماره فاکتور";
          tsCheckBox4.Visible = false;
          tsCheckBox5.Visible = false;
          Text = "جزئيات پرداخت های کارمندان";
          break;
      }
    }

    /// <summary>
    /// Subscribing here, after the constructor has set SelectedIndex, keeps that setup step from
    /// running a second render.
    /// </summary>
    private void Form_Print_Load(object sender , EventArgs e)
    {
      comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
      WebBr_Print.PreviewKeyDown += new PreviewKeyDownEventHandler(WebBr_Print_PreviewKeyDown);
      ShowReport();
    }

    /// <summary>
    /// The browser normally has keyboard focus, so shortcuts are read here. Escape closes the form,
    /// Ctrl+P prints, Ctrl+Q previews and Ctrl+T exports, matching the toolbar tooltips.
    /// </summary>
    private void WebBr_Print_PreviewKeyDown(object sender , PreviewKeyDownEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        Close();
        return;
      }
      if (e.Control && (e.KeyCode == Keys.P))
      {
        WebBr_Print.ShowPrintDialog();
        return;
      }
      if (e.Control && (e.KeyCode == Keys.Q))
      {
        WebBr_Print.ShowPrintPreviewDialog();
        return;
      }
      if (e.Control && (e.KeyCode == Keys.T))
        ts_bt_pdf_Click(sender , e);
    }

    /// <summary>
    /// Rebuilds the report in four steps: header tags, a single-record query read into values, an
    /// optional check table, and HTML generation. It is called again on any option change, so every
    /// run creates new lists and reopens the connection.
    /// </summary>
    private void ShowReport()
    {
      // True unless A5 is selected. In thermal mode the index stays -1, so this is true, but the
      // thermal branch never reads it.
      bool flag = !(comboBox1.SelectedIndex == 1);
      _newTags = new List<string>();
      _newValues = new List<string>();
      _newTags.Add("[Logo]" + tableName);
      _newTags.Add("[LogoPrint]" + tableName);
      // Tag slot 3. The thermal layout adds the print-date caption to the number tag.
      if (_typenow == PrintTypes.Thermal)
        _newTags.Add(tag + " تاریخ چاپ:");
      else
        _newTags.Add(tag);

      // Tag slots 4 and 5. Transfer and Dealing use fixed person captions in place of tag2.
      if (_type == FinanceTypes.Transfer)
      {
        _newTags.Add("[Person]حواله به:");
        _newTags.Add("[Person]مبلغ :");
      }
      else if (_type == FinanceTypes.Dealing)
      {
        _newTags.Add("[Person]طرف حساب :");
        _newTags.Add("[Person]مبلغ :");
      }
      else
      {
        _newTags.Add(tag2);
        _newTags.Add("[Person]مبلغ :");
      }

      // Tag slot 6. Coin adds an empty placeholder in place of the document-fee label, which keeps
      // the later slots at the same positions.
      if (ProgramSettings.SelectedSoftware == Constants.Softwares.Coin)
        _newTags.Add("");
      else
        _newTags.Add("[Value]هزینه سند (" + CurrencyLabel.Currency + ")");

      // Tag slots 7 and 8. The horizontal rule appears only on page layouts.
      _newTags.Add(_typenow == PrintTypes.Thermal ? "" : "[Hr]<hr />");
      _newTags.Add("_");
      // The connection stays open through the record read and the check lookup, and is closed only
      // after both finish.
      Utils.OpenConnection();
      string sQLSelectCommand = "";
      // A quoted SQL literal that some queries select as an extra constant column. The listed
      // software kinds switch it to a remote-connection caption.
      string text = "'برنامه تحت شبکه'";
      if (ProgramSettings.SelectedSoftware == Constants.Softwares.Club || ProgramSettings.SelectedSoftware == Constants.Softwares.GameClub || ProgramSettings.SelectedSoftware == Constants.Softwares.Charge || ProgramSettings.SelectedSoftware == Constants.Softwares.Queue || ProgramSettings.SelectedSoftware == Constants.Softwares.Apartment || ProgramSettings.SelectedSoftware == Constants.Softwares.Building || ProgramSettings.SelectedSoftware == Constants.Softwares.Academy)
        text = "'ارتباط از راه دور'";

      var str2 = "واحد پول";
      string str3 = "";

      // For Coin, adds the currency column to the Pay, Received and Wage selects.
      if (ProgramSettings.SelectedSoftware == Constants.Softwares.Coin)
        str3 = " , ارز";

      // Each branch selects one record by _number. The INNER JOIN to the fund table means a
      // payment or receipt with no detail row linked to a fund returns no row. The loan and Wage
      // variants differ in which extra columns they include.
      switch (_type)
      {
        case FinanceTypes.Pay :
          sQLSelectCommand = " SELECT  پرداخت_ها.شماره_پرداخت , پرداخت_ها.تاريخ_پرداخت , پرداخت_ها.هزینه , پرداخت_ها.توضيحات , پرداخت_ها.کاربر , جزئيات_پرداخت_ها.* , " + text + " , واحد_پول.نام" + str3 + " , صندوق.نام_صندوق  , تاريخ_ثبت  FROM پرداخت_ها  LEFT OUTER JOIN جزئيات_پرداخت_ها ON جزئيات_پرداخت_ها.شماره_پرداخت = پرداخت_ها.شماره_پرداخت  INNER  JOIN     صندوق ON  جزئيات_پرداخت_ها.شماره_صندوق = صندوق.شماره_صندوق  LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = جزئيات_پرداخت_ها.واحد_پول WHERE  پرداخت_ها.شماره_پرداخت=" + _number;
          break;
        case FinanceTypes.Received :
          sQLSelectCommand = " SELECT  دريافت_ها.شماره_دريافت , دريافت_ها.تاريخ_دريافت , دريافت_ها.هزینه , دريافت_ها.توضيحات , دريافت_ها.کاربر , جزئيات_دريافت_ها.* , " + text + " , واحد_پول.نام" + str3 + " , صندوق.نام_صندوق  , تاريخ_ثبت  FROM دريافت_ها  LEFT OUTER JOIN جزئيات_دريافت_ها ON جزئيات_دريافت_ها.شماره_دريافت = دريافت_ها.شماره_دريافت  INNER  JOIN     صندوق ON  جزئيات_دريافت_ها.شماره_صندوق = صندوق.شماره_صندوق  LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = جزئيات_دريافت_ها.واحد_پول WHERE  دريافت_ها.شماره_دريافت=" + _number;
          break;
        case FinanceTypes.Cost :
          sQLSelectCommand = " SELECT هزینه.*  FROM  هزینه LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = هزینه.واحد_پول WHERE  هزینه.شماره_هزینه=" + _number;
          break;
        case FinanceTypes.Income :
          sQLSelectCommand = " SELECT درآمد.*  FROM  درآمد LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = درآمد.واحد_پول WHERE  درآمد.شماره_درآمد=" + _number;
          break;
        case FinanceTypes.Transfer :
          sQLSelectCommand = " SELECT  انتقال_پول.* , صندوق.نام_صندوق , صندوق_1.نام_صندوق AS نام_صندوق1  FROM  انتقال_پول  INNER  JOIN     صندوق ON انتقال_پول.از_صندوق = صندوق.شماره_صندوق  INNER  JOIN     صندوق AS صندوق_1 ON انتقال_پول.به_صندوق = صندوق_1.شماره_صندوق WHERE  انتقال_پول.شماره_انتقال=" + _number;
          break;
        case FinanceTypes.Dealing :
          // Dealing selects only the account row, plus the two constant captions as extra columns.
          sQLSelectCommand = " SELECT  طرف_حساب_ها.* , " + text + " , '" + str2 + "'  FROM  طرف_حساب_ها WHERE  طرف_حساب_ها.شماره_طرف_حساب=" + _number;
          break;
        case FinanceTypes.BuyCheck :
          sQLSelectCommand = " SELECT  فاکتورها_خريد_و_فروش.* , " + text + "  FROM فاکتورها_خريد_و_فروش   LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = فاکتورها_خريد_و_فروش.واحد_پول WHERE  فاکتورها_خريد_و_فروش.شماره_خريد=" + _number;
          break;
        case FinanceTypes.SellCheck :
          sQLSelectCommand = " SELECT  فاکتورها_خريد_و_فروش.* , " + text + "   FROM فاکتورها_خريد_و_فروش   LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = فاکتورها_خريد_و_فروش.واحد_پول WHERE  فاکتورها_خريد_و_فروش.شماره_فروش=" + _number;
          break;
        case FinanceTypes.PayLoan :
          sQLSelectCommand = " SELECT  پرداخت_ها.شماره_پرداخت , پرداخت_ها.تاريخ_پرداخت , پرداخت_ها.هزینه , پرداخت_ها.توضيحات , پرداخت_ها.کاربر , جزئيات_پرداخت_ها.* , صندوق.نام_صندوق  , تاريخ_ثبت  FROM پرداخت_ها  LEFT OUTER JOIN جزئيات_پرداخت_ها ON جزئيات_پرداخت_ها.شماره_پرداخت = پرداخت_ها.شماره_پرداخت  INNER  JOIN     صندوق ON  جزئيات_پرداخت_ها.شماره_صندوق = صندوق.شماره_صندوق  LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = جزئيات_پرداخت_ها.واحد_پول WHERE  پرداخت_ها.شماره_پرداخت=" + _number;
          break;
        case FinanceTypes.ReceivedLoan :
          sQLSelectCommand = " SELECT  دريافت_ها.شماره_دريافت , دريافت_ها.تاريخ_دريافت , دريافت_ها.هزینه , دريافت_ها.توضيحات , دريافت_ها.کاربر , جزئيات_دريافت_ها.* , صندوق.نام_صندوق  , تاريخ_ثبت  FROM دريافت_ها  LEFT OUTER JOIN جزئيات_دريافت_ها ON جزئيات_دريافت_ها.شماره_دريافت = دريافت_ها.شماره_دريافت  INNER  JOIN     صندوق ON  جزئيات_دريافت_ها.شماره_صندوق = صندوق.شماره_صندوق  LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = جزئيات_دريافت_ها.واحد_پول WHERE  دريافت_ها.شماره_دريافت=" + _number;
          break;
        case FinanceTypes.Harvest :
          sQLSelectCommand = " SELECT برداشت_ها.*  FROM  برداشت_ها LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = برداشت_ها.واحد_پول WHERE  برداشت_ها.شماره_برداشت=" + _number;
          break;
        case FinanceTypes.Fund :
          sQLSelectCommand = " SELECT سرمایه_ها.*  FROM  سرمایه_ها LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = سرمایه_ها.واحد_پول WHERE  سرمایه_ها.شماره_سرمایه=" + _number;
          break;
        case FinanceTypes.Wage :
          sQLSelectCommand = " SELECT  پرداخت_ها.شماره_پرداخت , پرداخت_ها.تاريخ_پرداخت , پرداخت_ها.هزینه , پرداخت_ها.توضيحات , پرداخت_ها.کاربر , پرداخت_ها.شماره_کارمند  , " + text + " , واحد_پول.نام" + str3 + " , صندوق.نام_صندوق  , تاريخ_ثبت , نام , نام_خانوادگي , شماره_کارمند   FROM پرداخت_ها  LEFT OUTER JOIN جزئيات_پرداخت_ها ON جزئيات_پرداخت_ها.شماره_پرداخت = پرداخت_ها.شماره_پرداخت  INNER  JOIN     صندوق ON  جزئيات_پرداخت_ها.شماره_صندوق = صندوق.شماره_صندوق  INNER JOIN     کارمندان ON پرداخت_ها.شماره_کارمند = کارمندان.شماره_کارمند LEFT OUTER JOIN واحد_پول ON واحد_پول.شماره = جزئيات_پرداخت_ها.واحد_پول WHERE  پرداخت_ها.شماره_پرداخت=" + _number;
          break;
      }

      // Only the first row is read, so extra detail rows for the same record are ignored. If the
      // query returns no row, the indexer reads below throw.
      OleDbDataReader sqlDataReader = new OleDbCommand(sQLSelectCommand , DatabaseHelper.MainConnection).ExecuteReader();
      sqlDataReader.Read();
      string text2 = "";
      // Builds the person block. A4 and A5 both pass the A5 format, so only thermal gets a
      // different address layout. Cost and Income show a group name, and Transfer and Dealing
      // leave it empty.
      switch (_type)
      {
        case FinanceTypes.Pay :
        case FinanceTypes.Received :
        case FinanceTypes.BuyCheck :
        case FinanceTypes.SellCheck :
        case FinanceTypes.Fund :
        case FinanceTypes.Harvest :
          text2 = ReceiptBuilder.FormatAddress(sqlDataReader["نام"].ToString() , sqlDataReader["نام_خانوادگي"].ToString() , sqlDataReader["آدرس"].ToString() , sqlDataReader["تلفن"].ToString() , _typenow == PrintTypes.Thermal ? PrintTypes.Thermal : PrintTypes.A5);
          break;
        case FinanceTypes.Wage :
          text2 = ReceiptBuilder.FormatAddress(sqlDataReader["نام"].ToString() , sqlDataReader["نام_خانوادگي"].ToString() , "" , "" , _typenow == PrintTypes.Thermal ? PrintTypes.Thermal : PrintTypes.A5);
          break;
        case FinanceTypes.Cost :
          text2 = sqlDataReader["نام_گروه"].ToString();
          break;
        case FinanceTypes.Income :
          text2 = sqlDataReader["نام_گروه"].ToString();
          break;
        case FinanceTypes.PayLoan :
        case FinanceTypes.ReceivedLoan :
          text2 = ReceiptBuilder.FormatAddress(sqlDataReader["نام_طرف_حساب"].ToString() , sqlDataReader["نام_شرکت"].ToString() , sqlDataReader["آدرس"].ToString() , sqlDataReader["تلفن"].ToString() , _typenow == PrintTypes.Thermal ? PrintTypes.Thermal : PrintTypes.A5);
          break;
        case FinanceTypes.Transfer :
          break;
        case FinanceTypes.Dealing :
          break;
      }

      string str4 = "";
      // Maps person-kind codes 1, 2 and 3 to role captions. Any other code leaves the caption
      // empty. The cast needs the column to hold an int.
      if (_type != FinanceTypes.Transfer && _type != FinanceTypes.Dealing && _type != FinanceTypes.SellCheck && _type != FinanceTypes.BuyCheck)
      {
        if ((int) sqlDataReader[tableName2 + ".نوع_شخص"] == 1)
          str4 = "مدير";
        else if ((int) sqlDataReader[tableName2 + ".نوع_شخص"] == 2)
          str4 = "تحويل دار";
        else if ((int) sqlDataReader[tableName2 + ".نوع_شخص"] == 3)
          str4 = "کارمند";
      }

      // Invoice types skip the person-kind lookup and always use a fixed user caption.
      if (_type == FinanceTypes.SellCheck || _type == FinanceTypes.BuyCheck)
        str4 = "کاربر";

      // Parses the amount from its string form for the words version, so the text must parse under
      // the current culture. The numeric form further down casts the same column to double
      // instead.
      string amountInWords = PersianDateHelper.NumberToWords(double.Parse(sqlDataReader[tableName2 + ".هزینه"].ToString()));
      // Value slot 1: the record number, only if checkbox 1 is ticked. Slot 2 is the formatted
      // date, and slot 3 is the person block.
      _newValues.Add(tsCheckBox1.Checked ? sqlDataReader[tableSoftware + ".شماره"].ToString() : "");
      _newValues.Add(PersianDateHelper.FormatDateForDisplay(DateTime.Parse(sqlDataReader[tableName2 + ".تاريخ"].ToString())));
      _newValues.Add(text2);

      // Value slots 4 and 5. Transfer shows the destination fund and then the source fund, and
      // Dealing shows the account and company names.
      if (_type == FinanceTypes.Transfer)
      {
        _newValues.Add(sqlDataReader["نام_صندوق1"].ToString());
        _newValues.Add(sqlDataReader["نام_صندوق"].ToString());
      }
      else if (_type == FinanceTypes.Dealing)
      {
        _newValues.Add(sqlDataReader["نام_طرف_حساب"].ToString());
        _newValues.Add(sqlDataReader["نام_شرکت"].ToString());
      }
      else if (_type == FinanceTypes.Harvest || _type == FinanceTypes.Fund || _type == FinanceTypes.Wage)
      {
        _newValues.Add(str4);
        _newValues.Add(sqlDataReader["نام"].ToString());
      }
      else if (tsCheckBox2.Checked)
      {
        _newValues.Add(str4);
        // Charge and Club groups, and GameClub, read the user name from a different column.
        if (ProgramSettings.SelectedSoftwareGroup == Constants.SoftwareGroups.Charge || ProgramSettings.SelectedSoftwareGroup == Constants.SoftwareGroups.Club || ProgramSettings.SelectedSoftware == Constants.Softwares.GameClub)
          _newValues.Add(sqlDataReader["نام_کاربر2"].ToString());
        else
          _newValues.Add(sqlDataReader["کاربر"].ToString());
      }
      else
      {
        _newValues.Add("");
        _newValues.Add("");
      }

      // Value slots 6 and 7. Coin appends the currency type to the number and leaves the words
      // bare. The other softwares put the currency label after the words instead.
      if (ProgramSettings.SelectedSoftware == Constants.Softwares.Coin)
      {
        _newValues.Add(Utils.ToNumberString((double) sqlDataReader[tableName2 + ".هزینه"], true) + " " + sqlDataReader["نوع_ارز"]);
        _newValues.Add(amountInWords);
      }
      else
      {
        _newValues.Add(Utils.ToNumberString((double) sqlDataReader[tableName2 + ".هزینه"], true));
        _newValues.Add(amountInWords + " " + CurrencyLabel.Currency);
      }

      // Value slot 8, gated by checkbox 3, which starts unchecked.
      _newValues.Add(tsCheckBox3.Checked ? sqlDataReader[tableName2 + ".شماره_فاکتور"].ToString() : "");

      // Invoices add three more tag/value pairs. Checkboxes 4 and 5 blank the invoice date and
      // registration date, but their tags are still added.
      if (_type == FinanceTypes.SellCheck || _type == FinanceTypes.BuyCheck)
      {
        _newTags.Add("[Person]ش.فاکتور" + tableName);
        _newValues.Add(sqlDataReader[tableSoftware + ".شماره_فاکتور"].ToString());
        _newTags.Add(tag3);
        _newValues.Add(tsCheckBox4.Checked ? PersianDateHelper.FormatDateForDisplay(DateTime.Parse(sqlDataReader[tableName2 + ".تاريخ_فاکتور"].ToString())) : "");
        _newTags.Add("[Person]ت .ثبت فاکتور");
        _newValues.Add(tsCheckBox5.Checked ? sqlDataReader["تاريخ_ثبت"].ToString() : "");
      }

      // The description pair is added for every type except BuyCheck, SellCheck, PayLoan and
      // ReceivedLoan.
      if (_type == FinanceTypes.Pay || _type == FinanceTypes.Received || _type == FinanceTypes.Harvest || _type == FinanceTypes.Fund || _type == FinanceTypes.Cost || _type == FinanceTypes.Income || _type == FinanceTypes.Wage || _type == FinanceTypes.Transfer || _type == FinanceTypes.Dealing)
      {
        _newTags.Add("[Person]توضیحات");
        _newValues.Add(sqlDataReader[tableName2 + ".توضيحات"].ToString());
      }

      // The reader is closed before the check lookup and before the connection closes.
      sqlDataReader.Close();
      // Both stay null when the type has no checks or none were found, and the builder is given
      // null in that case.
      List<string> list2 = null;
      List<string[]> list = null;
      string value;
      if ((_type == FinanceTypes.Pay || _type == FinanceTypes.Harvest || _type == FinanceTypes.Cost || _type == FinanceTypes.Received || _type == FinanceTypes.Fund || _type == FinanceTypes.Income))
      {
        List<Check> list3 = new List<Check>();
        list3 = Check.CheckFill(tableName2 , _number);
        // One six-column row per check, numbered from 1. For example, two checks give rows "1" and
        // "2", each with the code, check number, payee, due date and formatted amount.
        if (list3.Count > 0)
        {
          list2 = new List<string>();
          list2.Add("ردیف");
          list2.Add("کد");
          list2.Add("شماره چک");
          list2.Add("بابت");
          list2.Add("تاریخ سررسید");
          list2.Add("مبلغ (" + CurrencyLabel.Currency + ")");
          list = new List<string[]>();
          for (int index = 0; index < list3.Count; index++)
          {
            string[] items = new string[list2.Count];
            items[0] = (index + 1).ToString();
            items[1] = list3[index].CheckID.ToString();
            items[2] = list3[index].CheckNumber;
            items[3] = list3[index].CheckTo;
            items[4] = PersianDateHelper.FormatDateForDisplay(list3[index].CheckDate);
            items[5] = Utils.ToNumberString(list3[index].CheckPrice, true);
            list.Add(items);
          }
        }
      }
      DatabaseHelper.MainConnection.Close();

      // Thermal uses the wide-page builder. A4 and A5 use the ticket-detail builder, with flag
      // choosing between them.
      value = _typenow == PrintTypes.Thermal ? PrintTextBuilder.BuildWidePageText("Receipt-" + tableName , _newTags , _newValues , list2 , list) : PrintTextBuilder.BuildTicketDetailText("Receipt-" + tableName , flag , _newTags , _newValues , list2 , list);

      // For the Exchange group, relabels the same phrases both in this form's controls and in the
      // HTML. Pay and Received also get their own wording.
      if (ProgramSettings.SelectedSoftwareGroup == Constants.SoftwareGroups.Exchange)
      {
        Utils.TextReplace(this , "شماره حساب" , "مانده صندوق");
        value = value.Replace("شماره حساب" , "مانده صندوق");

        if (_type == FinanceTypes.Pay)
        {
          Utils.TextReplace(this , "طلب حساب" , "پرداخت مبلغ");
          Utils.TextReplace(this , "قبلی حساب" , " به حساب");
          value = value.Replace("طلب حساب" , "پرداخت مبلغ");
          value = value.Replace("قبلی حساب" , " به حساب");
        }
        else if (_type == FinanceTypes.Received)
        {
          Utils.TextReplace(this , "بستانکاری حساب" , "دریافت مبلغ");
          Utils.TextReplace(this , "قبلی حساب" , "پرداخت از حساب");
          value = value.Replace("بستانکاری حساب" , "دریافت مبلغ");
          value = value.Replace("قبلی حساب" , "پرداخت از حساب");
        }
      }

      // Assigning the HTML renders it, and this is what the print, preview and export actions use.
      WebBr_Print.DocumentText = value;
    }

    private void tsBtPrint_Click(object sender , EventArgs e)
    {
      WebBr_Print.ShowPrintDialog();
    }

    private void tsBtPrintPreview_Click(object sender , EventArgs e)
    {
      WebBr_Print.ShowPrintPreviewDialog();
    }

    private void ts_bt_setup_Click(object sender , EventArgs e)
    {
      WebBr_Print.ShowPageSetupDialog();
    }

    /// <summary>
    /// Changing paper size re-queries and re-renders, since flag is computed inside ShowReport.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender , EventArgs e)
    {
      ShowReport();
    }

    /// <summary>
    /// An empty document means nothing has rendered yet, so the user is told to preview first.
    /// </summary>
    private void ts_bt_pdf_Click(object sender , EventArgs e)
    {
      if (WebBr_Print.DocumentText == "")
      {
        MessageBoxFa.Show("پس از پیش نمایش , گزینه مورد نظر را انتخاب نمایید" , "هشدار" , MessageBoxFaButtons.OK , MessageBoxFaIcon.Error);
      }
      else
      {
        Utils.ExportPdf(WebBr_Print);
      }
    }

    /// <summary>
    /// Shared by all five option checkboxes. Any toggle rebuilds the full report.
    /// </summary>
    private void checkBox1_CheckedChanged(object sender , EventArgs e)
    {
      ShowReport();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Checkboxes 1, 2, 4 and 5 start checked and 3 starts unchecked. The checkbox
    /// and Load handlers are wired here. The Fill-docked browser is added before the two tool
    /// strips, so it takes only the space they leave.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FinancialPrintForm));
      tsBtPrintPreview = new ToolStripButton();
      tsBtPrint = new ToolStripButton();
      ts_bt_setup = new ToolStripButton();
      toolStrip1 = new ToolStrip();
      toolStripSeparator1 = new ToolStripSeparator();
      comboBox1 = new ToolStripComboBox();
      ts_bt_pdf = new ToolStripButton();
      toolStrip2 = new ToolStrip();
      tsCheckBox1 = new ToolStripCheckBox();
      tsCheckBox2 = new ToolStripCheckBox();
      tsCheckBox3 = new ToolStripCheckBox();
      tsCheckBox4 = new ToolStripCheckBox();
      tsCheckBox5 = new ToolStripCheckBox();
      WebBr_Print = new WebBrowser();
      toolStrip1.SuspendLayout();
      toolStrip2.SuspendLayout();
      SuspendLayout();

      tsBtPrintPreview.Image = Properties.Resources.PrintPreview_16;
      tsBtPrintPreview.ImageTransparentColor = Color.Magenta;
      tsBtPrintPreview.Name = "tsBtPrintPreview";
      tsBtPrintPreview.Size = new Size(87, 22);
      tsBtPrintPreview.Text = "پیش نمایش";
      tsBtPrintPreview.ToolTipText = "پیش نمایش (Ctrl+Q)";
      tsBtPrintPreview.Click += new EventHandler(tsBtPrintPreview_Click);

      tsBtPrint.Image = Properties.Resources.Print_16;
      tsBtPrint.ImageTransparentColor = Color.Magenta;
      tsBtPrint.Name = "tsBtPrint";
      tsBtPrint.Size = new Size(49, 22);
      tsBtPrint.Text = "چاپ";
      tsBtPrint.ToolTipText = "چاپ (Ctrl+P)";
      tsBtPrint.Click += new EventHandler(tsBtPrint_Click);

      ts_bt_setup.Image = Properties.Resources.PrintSetup_16;
      ts_bt_setup.ImageTransparentColor = Color.Magenta;
      ts_bt_setup.Name = "ts_bt_setup";
      ts_bt_setup.Size = new Size(101, 22);
      ts_bt_setup.Text = "تنظیمات صفحه";
      ts_bt_setup.Click += new EventHandler(ts_bt_setup_Click);

      toolStrip1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      toolStrip1.Items.AddRange(new ToolStripItem[] { tsBtPrint, tsBtPrintPreview, ts_bt_setup, toolStripSeparator1, comboBox1, ts_bt_pdf });
      toolStrip1.Location = new Point(0, 0);
      toolStrip1.Name = "toolStrip1";
      toolStrip1.Size = new Size(735, 25);
      toolStrip1.TabIndex = 5;
      toolStrip1.Text = "toolStrip1";

      toolStripSeparator1.Name = "toolStripSeparator1";
      toolStripSeparator1.Size = new Size(6, 25);

      comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBox1.FlatStyle = FlatStyle.Standard;
      comboBox1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      comboBox1.Items.AddRange(new object[] { "A4", "A5" });
      comboBox1.Name = "comboBox1";
      comboBox1.Size = new Size(100, 25);

      ts_bt_pdf.Image = Properties.Resources.Pdf_16;
      ts_bt_pdf.ImageTransparentColor = Color.Magenta;
      ts_bt_pdf.Name = "ts_bt_pdf";
      ts_bt_pdf.Size = new Size(92, 22);
      ts_bt_pdf.Text = "PDF";
      ts_bt_pdf.ToolTipText = "PDF (Ctrl+T)";
      ts_bt_pdf.Click += new EventHandler(ts_bt_pdf_Click);

      toolStrip2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      toolStrip2.Items.AddRange(new ToolStripItem[] { tsCheckBox1, tsCheckBox2, tsCheckBox3, tsCheckBox4, tsCheckBox5 });
      toolStrip2.Location = new Point(0, 25);
      toolStrip2.Name = "toolStrip2";
      toolStrip2.Size = new Size(735, 25);
      toolStrip2.TabIndex = 6;
      toolStrip2.Text = "toolStrip2";

      tsCheckBox1.BackColor = Color.Transparent;
      tsCheckBox1.Checked = true;
      tsCheckBox1.CheckState = CheckState.Checked;
      tsCheckBox1.Font = new Font("Tahoma", 9F);
      tsCheckBox1.Margin = new Padding(0, 1, 5, 2);
      tsCheckBox1.Name = "tsCheckBox1";
      tsCheckBox1.Size = new Size(79, 22);
      tsCheckBox1.Text = "شماره سند";
      tsCheckBox1.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);

      tsCheckBox2.BackColor = Color.Transparent;
      tsCheckBox2.Checked = true;
      tsCheckBox2.CheckState = CheckState.Checked;
      tsCheckBox2.Font = new Font("Tahoma", 9F);
      tsCheckBox2.Margin = new Padding(0, 1, 5, 2);
      tsCheckBox2.Name = "tsCheckBox2";
      tsCheckBox2.Size = new Size(147, 22);
      tsCheckBox2.Text = "نام کاربر";
      tsCheckBox2.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);

      tsCheckBox3.BackColor = Color.Transparent;
      tsCheckBox3.Checked = false;
      tsCheckBox3.CheckState = CheckState.Unchecked;
      tsCheckBox3.Font = new Font("Tahoma", 9F);
      tsCheckBox3.Margin = new Padding(0, 1, 5, 2);
      tsCheckBox3.Name = "tsCheckBox3";
      tsCheckBox3.Size = new Size(69, 22);
      tsCheckBox3.Text = "ش.فاکتور";
      tsCheckBox3.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);

      tsCheckBox4.BackColor = Color.Transparent;
      tsCheckBox4.Checked = true;
      tsCheckBox4.CheckState = CheckState.Checked;
      tsCheckBox4.Font = new Font("Tahoma", 9F);
      tsCheckBox4.Margin = new Padding(0, 1, 5, 2);
      tsCheckBox4.Name = "tsCheckBox4";
      tsCheckBox4.Size = new Size(88, 22);
      tsCheckBox4.Text = "تاريخ فاکتور";
      tsCheckBox4.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);

      tsCheckBox5.BackColor = Color.Transparent;
      tsCheckBox5.Checked = true;
      tsCheckBox5.CheckState = CheckState.Checked;
      tsCheckBox5.Font = new Font("Tahoma", 9F);
      tsCheckBox5.Margin = new Padding(0, 1, 5, 2);
      tsCheckBox5.Name = "tsCheckBox5";
      tsCheckBox5.Size = new Size(60, 22);
      tsCheckBox5.Text = "تاريخ ثبت";
      tsCheckBox5.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);

      WebBr_Print.Dock = DockStyle.Fill;
      WebBr_Print.Location = new Point(0, 50);
      WebBr_Print.MinimumSize = new Size(20, 20);
      WebBr_Print.Name = "WebBr_Print";
      WebBr_Print.Size = new Size(735, 343);
      WebBr_Print.TabIndex = 7;

      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(735, 393);
      Controls.Add(WebBr_Print);
      Controls.Add(toolStrip2);
      Controls.Add(toolStrip1);
      Icon = (Icon) resources.GetObject("$this.Icon");
      Name = "FinancialPrintForm";
      Text = "چاپ";
      Load += new EventHandler(Form_Print_Load);
      toolStrip1.ResumeLayout(false);
      toolStrip1.PerformLayout();
      toolStrip2.ResumeLayout(false);
      toolStrip2.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
