/*
 * A user control that shows an analog clock, three date labels (Persian, Gregorian, Hijri) and a
 * digital time label. The constructor builds the controls, fills the date labels once through
 * Init, swaps in the shared small font and starts the timer. After that, only the time label
 * updates on its own; the date labels change only when Init is called again.
 */
namespace ValdaLor.ToolsUC
{
    using ValdaLor.AnalogClock;
using ValdaLor.Classes;
using PersianDateUtilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;


    public class ZamanTools : UserControl
    {
        private IContainer components;
        private GroupBox grpDate;
        private Label lblTime;
        private Label lblHijriDate;
        private Label lblGregorianDate;
        private Label lblPersianDate;
        private Clock clock;
        private Timer tmrClock;

        public ZamanTools()
        {
            this.InitializeComponent();
            this.Init();
            this.lblPersianDate.Font = ControlTools.GetSoftwareFontSmall();
            this.lblHijriDate.Font = ControlTools.GetSoftwareFontSmall();
            this.lblTime.Font = ControlTools.GetSoftwareFontSmall();
            // No Interval is set on the timer, so the Windows Forms default of 100 ms applies.
            this.tmrClock.Start();
        }

        public void Init()
        {
            // The offset is read once, at the moment Init runs, so a later daylight-saving change
            // is not shown until Init is called again.
            this.clock.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            this.lblPersianDate.Text = PersianDateHelper.GetPersianDayName(DateTime.Today) + "، " + PersianDateHelper.FormatLongPersianDate(DateTime.Today);
            this.lblGregorianDate.Text = DateTime.Today.ToLongDateString();
            this.lblHijriDate.Text = Zaman.GetQamariDay(DateTime.Today) + "، " + Zaman.GetLongQamariDate(DateTime.Today);
        }

        private void tmrClock_Tick(object sender, EventArgs e)
        {
            // Until the first tick, the label keeps its placeholder text from the designer.
            this.lblTime.Text = DateTime.Now.ToString("HH:mm  -  dddd dd/MM/yyyy");
        }

        protected override void Dispose(bool disposing)
        {
            // The timer was created with this container, so disposing it also releases the timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.grpDate = new GroupBox();
            this.lblTime = new Label();
            this.lblHijriDate = new Label();
            this.lblGregorianDate = new Label();
            this.lblPersianDate = new Label();
            this.clock = new Clock();
            this.tmrClock = new Timer(this.components);
            this.grpDate.SuspendLayout();
            base.SuspendLayout();
            this.grpDate.Controls.Add(this.lblTime);
            this.grpDate.Controls.Add(this.lblHijriDate);
            this.grpDate.Controls.Add(this.lblGregorianDate);
            this.grpDate.Controls.Add(this.lblPersianDate);
            this.grpDate.Controls.Add(this.clock);
            this.grpDate.Dock = DockStyle.Fill;
            this.grpDate.Location = new Point(0, 0);
            this.grpDate.Name = "pnlZaman";
            this.grpDate.Size = new Size(0x1bf, 210);
            this.grpDate.TabIndex = 0x10;
            this.grpDate.TabStop = false;
            this.lblTime.Location = new Point(0x12, 0x95);
            this.lblTime.Name = "lblSakhtSaat";
            this.lblTime.Size = new Size(220, 30);
            this.lblTime.TabIndex = 0x13;
            this.lblTime.Text = "۱۳:۱۲ - شنبه ۲۳/۰۳/۱۳۹۱ ";
            this.lblTime.TextAlign = ContentAlignment.MiddleCenter;
            this.lblHijriDate.Location = new Point(0x12, 0x6c);
            this.lblHijriDate.Name = "lblTarikheGhameri";
            this.lblHijriDate.Size = new Size(220, 30);
            this.lblHijriDate.TabIndex = 20;
            this.lblHijriDate.Text = "یکشنبه ۸ جمادی الثانی ۱۴۳۳";
            this.lblHijriDate.TextAlign = ContentAlignment.MiddleCenter;
            this.lblGregorianDate.Font = new Font("B Titr", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblGregorianDate.Location = new Point(0x12, 0x43);
            this.lblGregorianDate.Name = "lblTarikheMiladi";
            this.lblGregorianDate.Size = new Size(220, 30);
            this.lblGregorianDate.TabIndex = 0x15;
            this.lblGregorianDate.Text = "Saturday , February , 19th 2011";
            this.lblGregorianDate.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPersianDate.Location = new Point(0x12, 0x1a);
            this.lblPersianDate.Name = "lblTarikheShamsi";
            this.lblPersianDate.Size = new Size(220, 30);
            this.lblPersianDate.TabIndex = 0x16;
            this.lblPersianDate.Text = "شنبه 1316/04/14";
            this.lblPersianDate.TextAlign = ContentAlignment.MiddleCenter;
            this.clock.AccessibleDescription = "";
            this.clock.AccessibleName = "";
            this.clock.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.clock.BackColor = Color.White;
            this.clock.BigMarkers = new Marker[] { new Marker("60", 90f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("660", 60f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1260", 30f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1860", 0f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2460", 330f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3060", 300f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3660", 270f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("4260", 240f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("4860", 210f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("5460", 180f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("6060", 150f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("6660", 120f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null) };
            this.clock.BorderStyle = BorderStyles.Solid;
            this.clock.CenterPoint.Color = Color.White;
            this.clock.CenterPoint.PaintAttributes = new PaintAttributes(PaintObject.Line, 1f);
            this.clock.CenterPoint.RelativeRadius = 0.03f;
            this.clock.CenterPoint.Tag = null;
            this.clock.HourHand.PaintAttributes = new PaintAttributes(PaintObject.Line, 1f);
            this.clock.HourHand.RelativeRadius = 0.6f;
            this.clock.HourHand.Tag = null;
            this.clock.HourHand.Width = 4f;
            this.clock.Location = new Point(0x127, 0x22);
            this.clock.MinuteHand.PaintAttributes = new PaintAttributes(PaintObject.Line, 1f);
            this.clock.MinuteHand.RelativeRadius = 0.8f;
            this.clock.MinuteHand.Tag = null;
            this.clock.MinuteHand.Width = 3f;
            this.clock.Name = "clzSaat";
            this.clock.SecondHand.Color = Color.Red;
            this.clock.SecondHand.PaintAttributes = new PaintAttributes(PaintObject.Line, 1f);
            this.clock.SecondHand.RelativeRadius = 0.9f;
            this.clock.SecondHand.Tag = null;
            this.clock.SecondHand.Width = 2f;
            this.clock.Size = new Size(130, 130);
            this.clock.SmallMarkers = new Marker[] { new Marker("5", 90f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("65", 84f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("125", 78f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("185", 72f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("245", 66f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("305", 60f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("365", 54f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("425", 48f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("485", 42f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("545", 36f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("605", 30f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("665", 24f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("725", 18f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("785", 12f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("845", 6f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("905", 0f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("965", 354f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1025", 348f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1085", 342f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1145", 336f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1205", 330f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1265", 324f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1325", 318f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1385", 312f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1445", 306f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1505", 300f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1565", 294f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1625", 288f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1685", 282f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1745", 276f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1805", 270f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1865", 264f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1925", 258f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("1985", 252f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2045", 246f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2105", 240f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2165", 234f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2225", 228f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2285", 222f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2345", 216f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2405", 210f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2465", 204f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2525", 198f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2585", 192f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2645", 186f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2705", 180f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2765", 174f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2825", 168f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2885", 162f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("2945", 156f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3005", 150f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3065", 144f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3125", 138f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3185", 132f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3245", 126f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3305", 120f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3365", 114f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3425", 108f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("5", 102f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null), new Marker("3485", 96f, Color.Black, MarkerStyle.Line, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Line, 1f), SmoothMode.AntiAlias, null) };
            this.clock.Symbols = new Symbol[] { new Symbol("60", 90f, "12", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 0, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("660", 60f, "1", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 1, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("1260", 30f, "2", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 2, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("1860", 0f, "3", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 3, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("2460", 330f, "4", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 4, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("3060", 300f, "5", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 5, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("3660", 270f, "6", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 6, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("4260", 240f, "7", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 7, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("4860", 210f, "8", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 8, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("5460", 180f, "9", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 9, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("6060", 150f, "10", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 10, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null), new Symbol("6660", 120f, "11", new Font("B Titr", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 11, true, true, SymbolStyle.Text, 65f, 0.82f, TextRenderingHint.SystemDefault, null) };
            this.clock.TabIndex = 0x12;
            this.clock.TabStop = false;
            this.clock.Tag = "";
            this.tmrClock.Tick += new EventHandler(this.tmrClock_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.grpDate);
            this.Font = new Font("B Nazanin", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "StdRuzheshomar";
            this.RightToLeft = RightToLeft.Yes;
            base.Size = new Size(0x1bf, 210);
            this.grpDate.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }

}
