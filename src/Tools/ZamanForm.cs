/*
 * A dialog that shows an analog clock, three date labels for today and a live time label. The
 * constructor builds the controls, sets label fonts and starts the timer. The Load handler fills
 * the date labels once, and each timer tick rewrites the time label.
 */
using ValdaLor.Classes;
using ValdaLor.Forms;
using System;
using System.Windows.Forms;

namespace EasyAccPlusServer.Tools
{
	public class ZamanForm : LocalProForm
	{
		private System.ComponentModel.IContainer components;

		private Button button2;

		private ValdaLor.AnalogClock.Clock clock1;

		private System.Windows.Forms.Label lblShamsiDate;

		private System.Windows.Forms.Label lblDate;

		private System.Windows.Forms.Label lblQomariDate;

		private System.Windows.Forms.Label lblTime;

		private Timer timer1;

		public ZamanForm()
		{
			InitializeComponent();
			Init();
			// Fonts are set after InitializeComponent, which creates these labels.
			lblShamsiDate.Font = ControlTools.GetSoftwareFontSmall();
			lblQomariDate.Font = ControlTools.GetSoftwareFontSmall();
			lblTime.Font = ControlTools.GetSoftwareFontSmall();
			// No Interval is set, so the Windows Forms default of 100 ms applies.
			timer1.Start();
		}

		private void ZamanBoro_Load(object sender, EventArgs e)
		{
			// The offset is read once at load, so a daylight-saving change while the form is open
			// is not picked up.
			clock1.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
			lblShamsiDate.Text = PersianDateUtilities.PersianDateHelper.GetPersianDayName(DateTime.Today) + StringTable.Literals.nKvTua4y7B8(unchecked(-861511294 - -1999717393) ^ 1137856931) + PersianDateUtilities.PersianDateHelper.FormatLongPersianDate(DateTime.Today);
			// These labels are filled only on Load, so they keep the old date past midnight.
			lblDate.Text = DateTime.Today.ToLongDateString();
			lblQomariDate.Text = Zaman.GetQamariDay(DateTime.Today) + StringTable.Literals.nKvTua4y7B8(693920985 << 6 ^ 1461502576) + Zaman.GetLongQamariDate(DateTime.Today);
		}

		private void button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// A Windows Forms timer ticks on the UI thread, so the label is set directly.
			lblTime.Text = DateTime.Now.ToString(StringTable.Literals.nKvTua4y7B8(1486938197 ^ 1487455323));
		}

		protected override void Dispose(bool disposing)
		{
			// components owns timer1, so disposing it also disposes the timer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			button2 = new Button();
			clock1 = new ValdaLor.AnalogClock.Clock();
			lblShamsiDate = new System.Windows.Forms.Label();
			lblDate = new System.Windows.Forms.Label();
			lblQomariDate = new System.Windows.Forms.Label();
			lblTime = new System.Windows.Forms.Label();
			timer1 = new Timer(components);
			SuspendLayout();
			btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
			lblFormName.BackColor = System.Drawing.SystemColors.Control;
			button2.DialogResult = DialogResult.Cancel;
			button2.Location = new System.Drawing.Point(313, 235);
			button2.Name = StringTable.Literals.nKvTua4y7B8(1518266357 ^ 1518238427);
			button2.Size = new System.Drawing.Size(75, 23);
			button2.TabIndex = 3;
			button2.Text = StringTable.Literals.nKvTua4y7B8(15838435 >> 2 ^ 3435932);
			button2.UseVisualStyleBackColor = true;
			button2.Click += new EventHandler(button2_Click);
			clock1.AccessibleDescription = "";
			clock1.AccessibleName = "";
			clock1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			clock1.BackColor = System.Drawing.Color.White;
			clock1.BigMarkers = unchecked(new ValdaLor.AnalogClock.Marker[]
			{
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1489876675 << 6 ^ -862601964), 90f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1726377925 ^ -1726061995), 60f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1606368053 >> 1 ^ -802713363), 30f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(2063429137 + -1210093297 ^ 853224834), 0f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-389531204 - -90106903 ^ -299837591), 330f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1570555027 ^ -1570453061), 300f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1499242178), 270f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1386839708 + -696575699 ^ 690185415), 240f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(224829506 >> 1 ^ 112501515), 210f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1275778776 ^ 1275930014), 180f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-994943099 ^ -994726681), 150f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1301077438 ^ 1300967104), 120f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.06f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null)
			});
			clock1.BorderStyle = ValdaLor.AnalogClock.BorderStyles.FixedSingle;
			clock1.CenterPoint.Color = System.Drawing.Color.White;
			clock1.CenterPoint.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f);
			clock1.CenterPoint.RelativeRadius = 0.03f;
			clock1.CenterPoint.Tag = null;
			clock1.HourHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f);
			clock1.HourHand.RelativeRadius = 0.6f;
			clock1.HourHand.Tag = null;
			clock1.HourHand.Width = 4f;
			clock1.Location = new System.Drawing.Point(21, 72);
			clock1.MinuteHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f);
			clock1.MinuteHand.RelativeRadius = 0.8f;
			clock1.MinuteHand.Tag = null;
			clock1.MinuteHand.Width = 3f;
			clock1.Name = StringTable.Literals.nKvTua4y7B8(unchecked(1830444940 - -1210626124) ^ -1253770174);
			clock1.SecondHand.Color = System.Drawing.Color.Red;
			clock1.SecondHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f);
			clock1.SecondHand.RelativeRadius = 0.9f;
			clock1.SecondHand.Tag = null;
			clock1.SecondHand.Width = 2f;
			clock1.Size = new System.Drawing.Size(130, 130);
			clock1.SmallMarkers = unchecked(new ValdaLor.AnalogClock.Marker[]
			{
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1753898444 ^ -1754115682), 90f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(285478004 >> 1 ^ 142996978), 84f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(15838435 >> 2 ^ 3905758), 78f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-245521013 ^ -245739121), 72f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1934837560 ^ -58347561 ^ 1882121021), 66f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(993315339 - -1596043758 ^ -1705930823), 60f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(761404767 ^ 761653505), 54f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1059913139 >> 3 ^ -132279243), 48f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1488790501 - 649727995 ^ 839182192), 42f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1204462110 ^ -1042761899 ^ -2045386253), 36f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(~-1517491025 ^ 1517610886), 30f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-79998827 ^ -79911839), 24f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1753898444 ^ -1754114266), 18f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-(-1364712873) ^ 1364207769), 12f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1182377641 >> 6 ^ 18748372), 6f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1028185223 + -2128532864 ^ -1100090771), 0f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(~-378390702 ^ 378158379), 354f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-111060934 ^ -110711396), 348f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1499240950), 342f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1330129165 >> 2 ^ -332791718), 336f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-598888845 << 5 ^ -1984808858), 330f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-2031932289 ^ -2031822247), 324f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-(-1364712873) ^ 1364208623), 318f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1158672739 ^ 1158153989), 312f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1415235541 ^ -1415393619), 306f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(348224902 ^ 348556064), 300f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(761404767 ^ 761654169), 294f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1887080931 >> 5 ^ -58991210), 288f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1533890150 + 283895017 ^ -1250336379), 282f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(292831298 - -803791694 ^ 1096471734), 276f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1386839708 + -696575699 ^ 690184335), 270f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1204462110 ^ -1042761899 ^ -2045386195), 264f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1963510064 ^ -1963933354), 258f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(730765259 ^ -1768033503 ^ -1122725044), 252f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-(1248122243) ^ -1248010821), 246f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1823481638 >> 2 ^ -455864368), 240f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1182377641 >> 6 ^ 18751132), 234f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(133994803 ^ 133914901), 228f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(2075286905 ^ 2075501887), 222f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(874749021 ^ 874800187), 216f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1860331354 << 3 ^ -1997849162), 210f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(348224902 ^ 348554528), 204f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1237585478 ^ 1237579392), 198f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(587985067 ^ 587991117), 192f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(224829506 >> 1 ^ 112503079), 186f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-18035821 ^ -979777655 ^ 997389628), 180f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1555230232 ^ 1555371870), 174f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1182377641 >> 6 ^ 18751484), 168f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(413525131 ^ 413277453), 162f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(1237585478 ^ 1237579744), 156f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1489876675 << 6 ^ -862603642), 150f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1527264414 - -1497467592 ^ -29446196), 144f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-1934837560 ^ -58347561 ^ 1882123545), 138f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-925756064 ^ -925503674), 132f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-646960901 ^ -646458691), 126f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(348224902 ^ 348555232), 120f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-167248958 ^ -167771836), 114f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-78209084 - 497537148 ^ -576113170), 108f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-245521013 ^ -245735603), 102f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
				new ValdaLor.AnalogClock.Marker(StringTable.Literals.nKvTua4y7B8(-(1769582066) ^ -1769887512), 96f, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Rectangle, true, 65f, 1f, 0.03f, 1f, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Solid, 1f), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null)
			});
			clock1.Symbols = unchecked(new ValdaLor.AnalogClock.Symbol[]
			{
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(-1782449832 - 1216298334 ^ 1296384254), 90f, StringTable.Literals.nKvTua4y7B8(-1141379536 ^ -1614535969 ^ 607363239), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(-857493537 ^ -857451321), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 0, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(-605359616 ^ -605222604), 60f, StringTable.Literals.nKvTua4y7B8(-18035821 ^ -979777655 ^ 997525232), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(993315339 - -1596043758 ^ -1705934623), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 1, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(1488790501 - 649727995 ^ 839182498), 30f, StringTable.Literals.nKvTua4y7B8(-79998827 ^ -79996329), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(1028185223 + -2128532864 ^ -1100088289), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 2, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(-1536353090 ^ -1536497694), 0f, StringTable.Literals.nKvTua4y7B8(348224902 ^ 348223420), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(-685473266 ^ -685541098), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 3, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(-364134193 ^ -364102751), 330f, StringTable.Literals.nKvTua4y7B8(-646960901 ^ -646962591), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(1555230232 ^ 1555371264), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 4, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(1488790501 - 649727995 ^ 839182446), 300f, StringTable.Literals.nKvTua4y7B8(-262723349 << 3 ^ -2101785688), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(-167248958 ^ -167771942), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 5, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(1772139971 ^ 1772572249), 270f, StringTable.Literals.nKvTua4y7B8(-1665784936 ^ -1665781946), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(171864958 ^ 526223234 ^ 358879204), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 6, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(1301077438 ^ 1300964878), 240f, StringTable.Literals.nKvTua4y7B8(348224902 ^ 348221770), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(761404767 ^ 761652807), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 7, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(-1753898444 ^ -1754113550), 210f, StringTable.Literals.nKvTua4y7B8(-1059913139 >> 3 ^ -132485919), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(-1726377925 ^ -1726059741), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 8, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(612518907 ^ 612741159), 180f, StringTable.Literals.nKvTua4y7B8(1158672739 ^ 1158675929), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(-(-1364712873) ^ 1364207281), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 9, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(~-378390702 ^ 378155871), 150f, StringTable.Literals.nKvTua4y7B8(811761672 + -946589947 ^ -134823047), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(-1905369901 ^ -1905678389), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 10, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new ValdaLor.AnalogClock.Symbol(StringTable.Literals.nKvTua4y7B8(1254629674 ^ 2122639389 ^ 877344063), 120f, StringTable.Literals.nKvTua4y7B8(614939864 ^ 614944902), new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(-618777728 ^ -619067240), 9.75f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 11, true, true, ValdaLor.AnalogClock.SymbolStyle.Numeric, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null)
			});
			clock1.TabIndex = 16;
			clock1.TabStop = false;
			clock1.Tag = "";
			lblShamsiDate.Location = new System.Drawing.Point(168, 65);
			lblShamsiDate.Name = StringTable.Literals.nKvTua4y7B8(127484263 ^ 126969157);
			lblShamsiDate.Size = new System.Drawing.Size(220, 30);
			lblShamsiDate.TabIndex = 17;
			lblShamsiDate.Text = StringTable.Literals.nKvTua4y7B8(unchecked(-1896699064 - -2015824810) ^ 118592208);
			lblShamsiDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblDate.Font = new System.Drawing.Font(StringTable.Literals.nKvTua4y7B8(730765259 ^ -1768033503 ^ -1122801498), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			lblDate.Location = new System.Drawing.Point(168, 106);
			lblDate.Name = StringTable.Literals.nKvTua4y7B8(1021218248 ^ 1020701064);
			lblDate.Size = new System.Drawing.Size(220, 30);
			lblDate.TabIndex = 17;
			lblDate.Text = StringTable.Literals.nKvTua4y7B8(-262723349 << 3 ^ -2102303976);
			lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblQomariDate.Location = new System.Drawing.Point(168, 147);
			lblQomariDate.Name = StringTable.Literals.nKvTua4y7B8(1683565423 ^ 1683033905);
			lblQomariDate.Size = new System.Drawing.Size(220, 30);
			lblQomariDate.TabIndex = 17;
			lblQomariDate.Text = StringTable.Literals.nKvTua4y7B8(unchecked(1028185223 + -2128532864) ^ -1100864679);
			lblQomariDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblTime.Location = new System.Drawing.Point(168, 188);
			lblTime.Name = StringTable.Literals.nKvTua4y7B8(1499163696 ^ 1498630220);
			lblTime.Size = new System.Drawing.Size(220, 30);
			lblTime.TabIndex = 17;
			lblTime.Text = StringTable.Literals.nKvTua4y7B8(2075286905 ^ 2075818245);
			lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			timer1.Tick += new EventHandler(timer1_Tick);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = button2;
			ClientSize = new System.Drawing.Size(400, 270);
			Controls.Add(lblTime);
			Controls.Add(lblQomariDate);
			Controls.Add(lblDate);
			Controls.Add(lblShamsiDate);
			Controls.Add(clock1);
			Controls.Add(button2);
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringTable.Literals.nKvTua4y7B8(unchecked(-1782449832 - 1216298334) ^ 1296072842);
			Text = StringTable.Literals.nKvTua4y7B8(1154712449 ^ 1155245839);
			Load += new EventHandler(ZamanBoro_Load);
			Controls.SetChildIndex(button2, 0);
			Controls.SetChildIndex(lblFormName, 0);
			Controls.SetChildIndex(btnClose, 0);
			Controls.SetChildIndex(lblSep, 0);
			Controls.SetChildIndex(clock1, 0);
			Controls.SetChildIndex(lblShamsiDate, 0);
			Controls.SetChildIndex(lblDate, 0);
			Controls.SetChildIndex(lblQomariDate, 0);
			Controls.SetChildIndex(lblTime, 0);
			ResumeLayout(false);
		}
	}
}
