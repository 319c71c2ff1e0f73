/*
 * Shows the entries of one checksheet list in a details list view and lets the user add, edit,
 * delete, deactivate and search them. LoadItems reads the rows over the shared OLE DB connection
 * and fills both the view and an in-memory copy, so the search box can narrow the view without
 * running a new query. The view reloads on load, on every activation, on refresh or F5, and after
 * any change that succeeds. Each row's Tag holds its integer id, which the edit, delete and
 * deactivate handlers read from the selected rows, and every change first checks the user's access
 * rule for this form.
 */
namespace EasyAccPlusServer.Framework
{
	using ValdaLor.Classes;
	using ValdaLor.Code;
	using ValdaLor.Controls;
	using ValdaLor.Forms;
	using EasyAccPlusServer.Properties;
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Data.OleDb;
	using System.Drawing;
	using System.Windows.Forms;
	using Database.Maintenance;
	using PersianDateUtilities;
	
	public class ChecksheetListForm : LocalForm
	{
		/// <summary>
		/// Access rules found by the form's Name; each add, edit, delete and deactivate handler
		/// asks it before acting.
		/// </summary>
		private UserAccess userAccess;

		/// <summary>
		/// FilterItems starts its running sum from this value when the search text is empty.
		/// </summary>
		private double total;

		/// <summary>
		/// Id of the list being shown; it is appended to the load query and passed to the add
		/// forms.
		/// </summary>
		private int checksheetListId;

		/// <summary>
		/// Every row from the last load, in read order. FilterItems rebuilds the view from this
		/// list, so the view only ever holds some or all of these rows.
		/// </summary>
		private List<ListViewItem> allItems = new List<ListViewItem>();

		private string checksheetListName = "";

		private System.ComponentModel.IContainer components;

		private StatusStrip statusStrip;

		private ToolStrip toolStrip;

		private ToolStripButton addButton;

		private ToolStripButton editButton;

		private ToolStripButton deleteButton;

		private ListView listView;

		private ColumnHeader firstColumn;

		private ToolStripStatusLabel countCaptionLabel;

		private ToolStripStatusLabel countLabel;

		private ToolStrip searchToolStrip;

		private ToolStripLabel searchLabel;

		private ToolStripTextBox searchTextBox;

		private ToolStripButton refreshButton;

		private ColumnHeader secondColumn;

		private ColumnHeader thirdColumn;

		private ToolStripButton deactivateButton;

		private ToolStripButton addGroupButton;

		private ToolStripButton toggleToolbarButton;

		private ToolStripButton autoSizeButton;

		private ColumnHeader statusColumn;

		public ChecksheetListForm(int cbID, string cbName)
		{
			this.InitializeComponent();
			this.userAccess = UserAccess.GetFromTag(base.Name);
			this.checksheetListId = cbID;
			this.checksheetListName = cbName;
			ControlTools.SetFormFont(this);
			// The toolbar images are swapped only when the display setting's image size is 1.
			if (Utils.DisplayData.ToolbarImageSize == 1)
			{
				ControlTools.SetToolStripImage(this.toolStrip);
			}
			base.Text = StringTable2.StringTable.Lookup2(~1736524703 ^ -1737551582) + this.checksheetListName;
		}

		private void ChecksheetListForm_Load(object sender, EventArgs e)
		{
			this.LoadItems();
		}

		private void LoadItems()
		{
			this.listView.Items.Clear();
			this.allItems.Clear();
			// The connection is opened just before the read and closed right after the reader, so
			// each load holds it only for the query.
			Utils.OpenConnection();
			OleDbDataReader oleDbDataReader = new OleDbCommand(StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1663647852) + this.checksheetListId.ToString(), DatabaseHelper.MainConnection).ExecuteReader();
			while (oleDbDataReader.Read())
			{
				int num = 0;
				// The array is sized by the column count, but four values are written in column
				// order, so the view needs at least four columns.
				string[] array = new string[this.listView.Columns.Count];
				array[num++] = oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491087982)].ToString();
				array[num++] = oleDbDataReader[StringTable2.StringTable.Lookup2(-442908773 ^ -444065329)].ToString();
				array[num++] = oleDbDataReader[StringTable2.StringTable.Lookup2(-118033059 ^ -119057627)].ToString();
				// The active flag picks the status text below, and an inactive row is also shaded
				// silver.
				bool flag = (bool)oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -185186141)];
				if (flag)
				{
					array[num++] = StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573981521);
				}
				else
				{
					array[num++] = StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332139147);
				}
				ListViewItem listViewItem = new ListViewItem(array);
				// The id is stored as an int, which the edit, delete and deactivate handlers cast
				// back from the Tag.
				listViewItem.Tag = (int)oleDbDataReader[StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065336809)];
				if (!flag)
				{
					listViewItem.BackColor = Color.Silver;
				}
				this.allItems.Add(listViewItem);
				this.listView.Items.Add(listViewItem);
			}
			oleDbDataReader.Close();
			DatabaseHelper.MainConnection.Close();
			this.countLabel.Text = this.listView.Items.Count.ToString();
			this.deleteButton.Enabled = (this.editButton.Enabled = (this.deactivateButton.Enabled = false));
			// Reapplies any search text, so a reload after an edit or activation keeps the current
			// filter.
			if (!string.IsNullOrEmpty(this.searchTextBox.Text))
			{
				this.FilterItems();
			}
			// Columns are auto-sized on every load unless the display setting is 2.
			if (Utils.DisplayData.AutoSizeList != 2)
			{
				ControlTools.ListAutoSizeColumns(this.listView);
			}
		}

		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.listView.SelectedItems.Count > 0)
			{
				this.deleteButton.Enabled = (this.editButton.Enabled = (this.deactivateButton.Enabled = true));
				return;
			}
			this.deleteButton.Enabled = (this.editButton.Enabled = (this.deactivateButton.Enabled = false));
		}

		/// <summary>
		/// A single comparer is made on the first header click and reused after that, so whatever
		/// state it keeps carries over between clicks.
		/// </summary>
		private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (this.listView.ListViewItemSorter == null)
			{
				this.listView.ListViewItemSorter = new ListViewItemComparer(e.Column);
			}
			else
			{
				((ListViewItemComparer)this.listView.ListViewItemSorter).UpdateComparer(e.Column);
			}
			this.listView.Sort();
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			if (!this.userAccess.HasAccess(AccessRules.Add, true))
			{
				return;
			}
			// Passes 0 as the entry id for a new entry. The list reloads only when the dialog
			// returns OK.
			if (new ChecksheetAddForm(0, this.checksheetListId, this.checksheetListName).ShowDialog() == DialogResult.OK)
			{
				this.LoadItems();
			}
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			if (!this.userAccess.HasAccess(AccessRules.Edit, true))
			{
				return;
			}
			// Only the first selected row is edited. A double-click on the list also runs this
			// handler.
			if (new ChecksheetAddForm((int)this.listView.SelectedItems[0].Tag, this.checksheetListId, this.checksheetListName).ShowDialog() == DialogResult.OK)
			{
				this.LoadItems();
			}
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			if (!this.userAccess.HasAccess(AccessRules.Delete, true))
			{
				return;
			}
			// Nothing is deleted unless the user answers Yes. Then one command runs for each
			// selected id, and the list reloads once at the end.
			if (MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-247109128 ^ -246591174), StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844889276), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
			{
				Utils.OpenConnection();
				for (int i = 0; i < this.listView.SelectedItems.Count; i++)
				{
					int num = (int)this.listView.SelectedItems[i].Tag;
					new OleDbCommand(StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1290701901) + num.ToString(), DatabaseHelper.MainConnection).ExecuteNonQuery();
				}
				DatabaseHelper.MainConnection.Close();
				this.LoadItems();
			}
		}

		private void searchTextBox_TextChanged(object sender, EventArgs e)
		{
			this.FilterItems();
		}

		/// <summary>
		/// Compares the search text and each cell after Persian letter normalization. A row is
		/// added once, at the first cell that contains the text. For example, searching "12" in
		/// cells A, 312, x, y matches at the second cell and adds the row once.
		/// </summary>
		private void FilterItems()
		{
			double num = 0.0;
			double num2 = 0.0;
			this.listView.Items.Clear();
			string text = PersianDateHelper.NormalizePersianLetters(this.searchTextBox.Text);
			if (string.IsNullOrEmpty(text))
			{
				this.listView.Items.AddRange(this.allItems.ToArray());
				num = this.total;
			}
			else
			{
				foreach (ListViewItem listViewItem in this.allItems)
				{
					int num3 = 0;
					while (num3 < listViewItem.SubItems.Count)
					{
						if (PersianDateHelper.NormalizePersianLetters(listViewItem.SubItems[num3].Text).Contains(text))
						{
							this.listView.Items.Add(listViewItem);
							// On a match, the third column is parsed as a number and added to the
							// sum. If that fails but the column contains the looked-up marker, the
							// marker is removed, the rest is parsed, and the value is subtracted.
							// Every path ends in break, so each row counts once.
							if (double.TryParse(listViewItem.SubItems[2].Text, out num2))
							{
								num += num2;
								break;
							}
							if (listViewItem.SubItems[2].Text.Contains(StringTable2.StringTable.Lookup2(930200866 ^ 930190742)) && double.TryParse(listViewItem.SubItems[2].Text.Replace(StringTable2.StringTable.Lookup2(-466206838 ^ -466217154), ""), out num2))
							{
								num -= num2;
								break;
							}
							break;
						}
						else
						{
							num3++;
						}
					}
				}
			}
			// The count shows the filtered rows, and the selection buttons are turned off because
			// the view was rebuilt.
			this.countLabel.Text = this.listView.Items.Count.ToString();
			this.deleteButton.Enabled = (this.editButton.Enabled = (this.deactivateButton.Enabled = false));
		}

		/// <summary>
		/// Clearing the text raises TextChanged, which filters with empty text and shows every
		/// reloaded row.
		/// </summary>
		private void refreshButton_Click(object sender, EventArgs e)
		{
			this.LoadItems();
			this.searchTextBox.Text = "";
		}

		/// <summary>
		/// KeyPreview is set, so the form gets these keys before the focused control. Ctrl+E,
		/// Ctrl+D and Ctrl+Y act only while a row is selected.
		/// </summary>
		private void ChecksheetListForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				this.searchTextBox.Text = "";
				this.LoadItems();
			}
			else if (e.Control && e.KeyCode == Keys.N)
			{
				this.addButton_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.G)
			{
				this.addGroupButton_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.F)
			{
				this.searchTextBox.Focus();
			}
			if (this.listView.SelectedItems.Count > 0)
			{
				if (e.Control && e.KeyCode == Keys.E)
				{
					this.editButton_Click(sender, e);
					return;
				}
				if (e.Control && e.KeyCode == Keys.D)
				{
					this.deleteButton_Click(sender, e);
					return;
				}
				if (e.Control && e.KeyCode == Keys.Y)
				{
					this.deactivateButton_Click(sender, e);
				}
			}
		}

		/// <summary>
		/// Activation also fires when a modal dialog from this form closes, so the list reloads
		/// then too.
		/// </summary>
		private void ChecksheetListForm_Activated(object sender, EventArgs e)
		{
			this.LoadItems();
		}

		/// <summary>
		/// The arrow image shows whether the main toolbar is shown or hidden.
		/// </summary>
		private void toggleToolbarButton_Click(object sender, EventArgs e)
		{
			if (this.toolStrip.Visible)
			{
				this.toolStrip.Visible = false;
				this.toggleToolbarButton.Image = Resources.down_1_16;
				return;
			}
			this.toolStrip.Visible = true;
			this.toggleToolbarButton.Image = Resources.up_1_16;
		}

		private void autoSizeButton_Click(object sender, EventArgs e)
		{
			ControlTools.ListAutoSizeColumns(this.listView);
		}

		private void addGroupButton_Click(object sender, EventArgs e)
		{
			if (!this.userAccess.HasAccess(AccessRules.Add, true))
			{
				return;
			}
			if (new ChecksheetGroupAddForm(this.checksheetListId, this.checksheetListName).ShowDialog() == DialogResult.OK)
			{
				this.LoadItems();
			}
		}

		/// <summary>
		/// Needs the Edit rule and asks for no confirmation. One command runs for each selected id,
		/// and then the list reloads.
		/// </summary>
		private void deactivateButton_Click(object sender, EventArgs e)
		{
			if (!this.userAccess.HasAccess(AccessRules.Edit, true))
			{
				return;
			}
			Utils.OpenConnection();
			for (int i = 0; i < this.listView.SelectedItems.Count; i++)
			{
				int num = (int)this.listView.SelectedItems[i].Tag;
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(-2056243023 ^ -2057201693) + num.ToString());
			}
			DatabaseHelper.MainConnection.Close();
			this.LoadItems();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires every event. Edit, delete and deactivate start disabled, and
		/// double-clicking the list runs the edit handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ChecksheetListForm));
			this.statusStrip = new StatusStrip();
			this.countCaptionLabel = new ToolStripStatusLabel();
			this.countLabel = new ToolStripStatusLabel();
			this.toolStrip = new ToolStrip();
			this.addButton = new ToolStripButton();
			this.editButton = new ToolStripButton();
			this.deleteButton = new ToolStripButton();
			this.deactivateButton = new ToolStripButton();
			this.addGroupButton = new ToolStripButton();
			this.listView = new ListView();
			this.firstColumn = new ColumnHeader();
			this.secondColumn = new ColumnHeader();
			this.thirdColumn = new ColumnHeader();
			this.statusColumn = new ColumnHeader();
			this.searchToolStrip = new ToolStrip();
			this.searchLabel = new ToolStripLabel();
			this.searchTextBox = new ToolStripTextBox();
			this.refreshButton = new ToolStripButton();
			this.toggleToolbarButton = new ToolStripButton();
			this.autoSizeButton = new ToolStripButton();
			this.statusStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.searchToolStrip.SuspendLayout();
			base.SuspendLayout();
			this.statusStrip.Font = new Font(StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415518294), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.statusStrip.Items.AddRange(new ToolStripItem[]
			{
				this.countCaptionLabel,
				this.countLabel
			});
			this.statusStrip.Location = new Point(4, 357);
			this.statusStrip.Name = StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491144892);
			this.statusStrip.Size = new Size(817, 22);
			this.statusStrip.TabIndex = 0;
			this.statusStrip.Text = StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291796837);
			this.countCaptionLabel.Name = StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567427581);
			this.countCaptionLabel.Size = new Size(77, 17);
			this.countCaptionLabel.Text = StringTable2.StringTable.Lookup2(-2010080951 ^ -2009554881);
			this.countLabel.Name = StringTable2.StringTable.Lookup2(~-673457799 ^ 673496564);
			this.countLabel.Size = new Size(0, 17);
			this.toolStrip.Font = new Font(StringTable2.StringTable.Lookup2(691132387 ^ 691131531), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.toolStrip.ImageScalingSize = new Size(48, 48);
			this.toolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.addButton,
				this.editButton,
				this.deleteButton,
				this.deactivateButton,
				this.addGroupButton
			});
			this.toolStrip.Location = new Point(4, 0);
			this.toolStrip.Name = StringTable2.StringTable.Lookup2(1655295272 ^ 1655268588);
			this.toolStrip.Size = new Size(817, 69);
			this.toolStrip.TabIndex = 1;
			this.toolStrip.Text = StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643369692);
			this.addButton.Image = Resources.FolderAdd_48;
			this.addButton.ImageScaling = ToolStripItemImageScaling.None;
			this.addButton.ImageTransparentColor = Color.Magenta;
			this.addButton.Name = StringTable2.StringTable.Lookup2(889421835 ^ 889960857);
			this.addButton.Size = new Size(52, 66);
			this.addButton.Text = StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332333933);
			this.addButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.addButton.ToolTipText = StringTable2.StringTable.Lookup2(2119356491 ^ 2119887345);
			this.addButton.Click += this.addButton_Click;
			this.editButton.Enabled = false;
			this.editButton.Image = Resources.FolderEdit_48;
			this.editButton.ImageScaling = ToolStripItemImageScaling.None;
			this.editButton.ImageTransparentColor = Color.Magenta;
			this.editButton.Name = StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332086051);
			this.editButton.Size = new Size(52, 66);
			this.editButton.Text = StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1665080470);
			this.editButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.editButton.ToolTipText = StringTable2.StringTable.Lookup2(1442047641 ^ 1442569371);
			this.editButton.Click += this.editButton_Click;
			this.deleteButton.Enabled = false;
			this.deleteButton.Image = Resources.FolderDelete_48;
			this.deleteButton.ImageScaling = ToolStripItemImageScaling.None;
			this.deleteButton.ImageTransparentColor = Color.Magenta;
			this.deleteButton.Name = StringTable2.StringTable.Lookup2(-664621423 ^ -664103755);
			this.deleteButton.Size = new Size(52, 66);
			this.deleteButton.Text = StringTable2.StringTable.Lookup2(~1736524703 ^ -1736880686);
			this.deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.deleteButton.ToolTipText = StringTable2.StringTable.Lookup2(561009114 ^ 561539976);
			this.deleteButton.Click += this.deleteButton_Click;
			this.deactivateButton.Enabled = false;
			this.deactivateButton.Image = Resources.FolderCancel_48;
			this.deactivateButton.ImageScaling = ToolStripItemImageScaling.None;
			this.deactivateButton.ImageTransparentColor = Color.Magenta;
			this.deactivateButton.Name = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -586008357);
			this.deactivateButton.Size = new Size(119, 66);
			this.deactivateButton.Text = StringTable2.StringTable.Lookup2(-533453086 ^ -534407452);
			this.deactivateButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.deactivateButton.ToolTipText = StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -50466976);
			this.deactivateButton.Click += this.deactivateButton_Click;
			this.addGroupButton.Image = Resources.FolderAdd_48;
			this.addGroupButton.ImageScaling = ToolStripItemImageScaling.None;
			this.addGroupButton.ImageTransparentColor = Color.Magenta;
			this.addGroupButton.Name = StringTable2.StringTable.Lookup2(1334450061 ^ 1335601129);
			this.addGroupButton.Size = new Size(69, 66);
			this.addGroupButton.Text = StringTable2.StringTable.Lookup2(-1455774207 ^ -1455678477);
			this.addGroupButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.addGroupButton.ToolTipText = StringTable2.StringTable.Lookup2(-1612147698 ^ -1611062114);
			this.addGroupButton.Click += this.addGroupButton_Click;
			this.listView.Columns.AddRange(new ColumnHeader[]
			{
				this.firstColumn,
				this.secondColumn,
				this.thirdColumn,
				this.statusColumn
			});
			this.listView.Dock = DockStyle.Fill;
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HideSelection = false;
			this.listView.Location = new Point(4, 94);
			this.listView.Name = StringTable2.StringTable.Lookup2(712108258 ^ 712065438);
			this.listView.RightToLeftLayout = true;
			this.listView.Size = new Size(817, 263);
			this.listView.TabIndex = 2;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = View.Details;
			this.listView.ColumnClick += this.listView_ColumnClick;
			this.listView.SelectedIndexChanged += this.listView_SelectedIndexChanged;
			this.listView.DoubleClick += this.editButton_Click;
			this.firstColumn.Text = StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1732022005);
			this.firstColumn.Width = 135;
			this.secondColumn.Text = StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1665069070);
			this.secondColumn.Width = 200;
			this.thirdColumn.Text = StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326671570);
			this.thirdColumn.Width = 200;
			this.statusColumn.Text = StringTable2.StringTable.Lookup2(-607325066 ^ -606255922);
			this.statusColumn.Width = 100;
			this.searchToolStrip.Font = new Font(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819672178), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.searchToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.searchLabel,
				this.searchTextBox,
				this.refreshButton,
				this.toggleToolbarButton,
				this.autoSizeButton
			});
			this.searchToolStrip.Location = new Point(4, 69);
			this.searchToolStrip.Name = StringTable2.StringTable.Lookup2(-607325066 ^ -607858954);
			this.searchToolStrip.Size = new Size(817, 25);
			this.searchToolStrip.TabIndex = 4;
			this.searchToolStrip.Text = StringTable2.StringTable.Lookup2(-2070451564 ^ -2069934060);
			this.searchLabel.Font = new Font(StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634887229), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.searchLabel.Name = StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491121330);
			this.searchLabel.Size = new Size(49, 22);
			this.searchLabel.Text = StringTable2.StringTable.Lookup2(357530169 ^ 357442231);
			this.searchTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.searchTextBox.Font = new Font(StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332625299), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.searchTextBox.Name = StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -635413999);
			this.searchTextBox.Size = new Size(100, 25);
			this.searchTextBox.TextChanged += this.searchTextBox_TextChanged;
			this.refreshButton.Image = Resources.Refresh_16;
			this.refreshButton.ImageTransparentColor = Color.Magenta;
			this.refreshButton.Name = StringTable2.StringTable.Lookup2(1334450061 ^ 1333925189);
			this.refreshButton.Size = new Size(91, 22);
			this.refreshButton.Text = StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087266157);
			this.refreshButton.ToolTipText = StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1800922128);
			this.refreshButton.Click += this.refreshButton_Click;
			this.toggleToolbarButton.Alignment = ToolStripItemAlignment.Right;
			this.toggleToolbarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toggleToolbarButton.Image = Resources.up_1_16;
			this.toggleToolbarButton.ImageScaling = ToolStripItemImageScaling.None;
			this.toggleToolbarButton.ImageTransparentColor = Color.Magenta;
			this.toggleToolbarButton.Name = StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491266128);
			this.toggleToolbarButton.Size = new Size(23, 22);
			this.toggleToolbarButton.Click += this.toggleToolbarButton_Click;
			this.autoSizeButton.Alignment = ToolStripItemAlignment.Right;
			this.autoSizeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.autoSizeButton.Image = Resources.Resize_16;
			this.autoSizeButton.ImageScaling = ToolStripItemImageScaling.None;
			this.autoSizeButton.ImageTransparentColor = Color.Magenta;
			this.autoSizeButton.Name = StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149368015);
			this.autoSizeButton.Size = new Size(23, 22);
			this.autoSizeButton.Text = StringTable2.StringTable.Lookup2(1926490467 ^ 1927008893);
			this.autoSizeButton.Click += this.autoSizeButton_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(825, 379);
			base.Controls.Add(this.listView);
			base.Controls.Add(this.searchToolStrip);
			base.Controls.Add(this.toolStrip);
			base.Controls.Add(this.statusStrip);
			base.Icon = (Icon)componentResourceManager.GetObject(StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622234480));
			base.KeyPreview = true;
			base.Name = StringTable2.StringTable.Lookup2(-1761139742 ^ -1761494840);
			base.Padding = new Padding(4, 0, 4, 0);
			this.Text = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585308345);
			base.Activated += this.ChecksheetListForm_Activated;
			base.Load += this.ChecksheetListForm_Load;
			base.KeyDown += this.ChecksheetListForm_KeyDown;
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.searchToolStrip.ResumeLayout(false);
			this.searchToolStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
