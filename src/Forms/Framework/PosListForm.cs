/*
 * Two dialogs over the card terminals. PosListForm reads every terminal through Pos.GetList into a
 * ListView and keeps each Pos object in its row's Tag. Each toolbar action takes that object,
 * checks the user's right, calls a Pos method or opens PosAddForm, and then rebuilds the whole
 * list. PosAddForm fills its boxes on Load, either from a fresh Pos or from Pos.Get, and on save
 * builds a new Pos from the boxes. Its ConTypes array also gives the list its connection column,
 * so both forms read ConType as a 1-based index into it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Database.Maintenance;

namespace EasyAccPlusServer.Framework
{
    // The card terminals (Pos.GetList), after BankListForm: add, edit, delete, make one the default (the one that
    // PosPriceForm sends to) and turn one on or off.
    public class PosListForm : LocalForm
    {
        private readonly UserAccess ua;
        /// <summary>
        /// Only one row can be selected, so Selected only has to look at the first selected row.
        /// </summary>
        private readonly ListView lstLV = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly ToolStrip ts = new ToolStrip();
        private readonly ToolStripButton tsbAdd = new ToolStripButton("جدید"), tsbEdit = new ToolStripButton("ویرایش"), tsbDelete = new ToolStripButton("حذف"),
            tsbDefault = new ToolStripButton("پیش فرض"), tsbStatus = new ToolStripButton("فعال / غیرفعال");

        public PosListForm()
        {
            Name = "PosListForm";
            Text = "دستگاه های کارتخوان";
            // The rights are found by the form's Name, so Name has to be set above before this
            // lookup.
            ua = UserAccess.GetFromTag(Name);
            foreach (string column in new[] { "نام", "دستگاه", "ارتباط", "IP / پورت", "پایانه", "پیش فرض", "فعال" })
                lstLV.Columns.Add(column, 110);
            ts.Items.AddRange(new ToolStripItem[] { tsbAdd, tsbEdit, tsbDelete, new ToolStripSeparator(), tsbDefault, tsbStatus });
            // Add and edit refill the list only when the dialog returns OK, which happens after a
            // save. A cancel leaves the list as it was.
            tsbAdd.Click += (s, e) => { if (ua.HasAccess(AccessRules.Add, true) && new PosAddForm(-1).ShowDialog() == DialogResult.OK) ListFill(); };
            // The pattern match fails when no row is selected, so every action does nothing
            // without a selection. The user's right is checked only after that.
            tsbEdit.Click += (s, e) => { if (Selected() is Pos pos && ua.HasAccess(AccessRules.Edit, true) && new PosAddForm(pos.ID).ShowDialog() == DialogResult.OK) ListFill(); };
            tsbDelete.Click += (s, e) =>
            {
                if (Selected() is Pos pos && ua.HasAccess(AccessRules.Delete, true)
                    && MessageBoxFa.Show("حذف انجام گردد ؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
                {
                    Pos.Delete(pos.ID);
                    ListFill();
                }
            };
            // Pos.SetDefault gets only the chosen id. The refill then shows the star on whichever
            // rows the database now marks as default.
            tsbDefault.Click += (s, e) => { if (Selected() is Pos pos && ua.HasAccess(AccessRules.Edit, true)) { Pos.SetDefault(pos.ID); ListFill(); } };
            // The new status is the opposite of the one read at the last refill, so the list has
            // to be current; every action refills it.
            tsbStatus.Click += (s, e) => { if (Selected() is Pos pos && ua.HasAccess(AccessRules.Edit, true)) { Pos.SetStatus(pos.ID, !pos.Status); ListFill(); } };
            // A double-click reuses the edit button, with the same selection and right checks.
            lstLV.DoubleClick += (s, e) => tsbEdit.PerformClick();
            Controls.Add(lstLV);
            Controls.Add(ts);
            ClientSize = new Size(800, 400);
            ControlTools.SetFormFont(this);
            // The list is filled on Load and not in the constructor, so nothing is read from the
            // database until the form is loaded.
            Load += (s, e) => ListFill();
        }

        private Pos Selected()
        {
            return lstLV.SelectedItems.Count > 0 ? (Pos)lstLV.SelectedItems[0].Tag : null;
        }

        /// <summary>
        /// Every row is rebuilt from the database after each change, instead of updating the one
        /// row that changed.
        /// </summary>
        private void ListFill()
        {
            lstLV.Items.Clear();
            foreach (Pos pos in Pos.GetList(null, true))
            {
                // ConType is 1-based. The values 1 and 3 are the network entries of ConTypes
                // (indices 0 and 2), so an odd ConType shows the IP and an even one shows the
                // serial port; for example, ConType 4 shows ConTypes[3] and pos.Com. A value of 0
                // or less is clamped to the first entry. A DeviceID with no match in PosDeviceList
                // leaves the device cell empty.
                ListViewItem lvi = new ListViewItem(new[] { pos.Name, Array.Find(Pos.PosDeviceList, d => d.ID == pos.DeviceID)?.Name, PosAddForm.ConTypes[Math.Max(0, pos.ConType - 1)],
                    pos.ConType % 2 == 1 ? pos.IP : pos.Com, pos.Terminal, pos.Default != 0 ? "*" : "", pos.Status ? "بله" : "خیر" }) { Tag = pos };
                // Inactive terminals stay in the list but are shown in grey.
                if (!pos.Status) lvi.BackColor = Color.Silver;
                lstLV.Items.Add(lvi);
            }
        }
    }

    // A card terminal, new (id -1) or edited: its name, device, method, connection, bank and terminal id, saved
    // through Pos.Insert or Pos.Update.
    public class PosAddForm : LocalForm
    {
        /// <summary>
        /// The order of this array matters: a stored ConType is an index here plus one, in this
        /// form and in the list.
        /// </summary>
        internal static readonly string[] ConTypes = { "شبکه (TCP/IP)", "سریال پورت", "شبکه - روش دوم", "سریال - روش دوم" };
        private readonly int editingId;
        private readonly TextBox nameTextBox = new TextBox(), ipTextBox = new TextBox(), comTextBox = new TextBox(), terminalTextBox = new TextBox();
        private readonly ComboBox deviceComboBox = new ComboBox(), methodComboBox = new ComboBox(), conTypeComboBox = new ComboBox(), bankComboBox = new ComboBox();
        private readonly Button saveButton = new Button { Text = "ذخیره" }, cancelButton = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };

        /// <summary>
        /// An id of -1 means a new terminal. Any other id is loaded with Pos.Get and saved with
        /// Pos.Update.
        /// </summary>
        public PosAddForm(int id)
        {
            editingId = id;
            Text = "دستگاه کارتخوان";
            string[] texts = { "نام :", "دستگاه :", "روش ارسال :", "نوع ارتباط :", "IP و پورت :", "سریال پورت :", "بانک :", "شماره پایانه :" };
            Control[] boxes = { nameTextBox, deviceComboBox, methodComboBox, conTypeComboBox, ipTextBox, comTextBox, bankComboBox, terminalTextBox };
            for (int i = 0; i < boxes.Length; i++)
            {
                // Labels and boxes are placed in matching rows 30 pixels apart, taken in order
                // from texts and boxes, so the two arrays must have the same length.
                Controls.Add(new Label { Text = texts[i], Location = new Point(280, 15 + 30 * i), Size = new Size(90, 20) });
                boxes[i].Location = new Point(20, 12 + 30 * i);
                boxes[i].Size = new Size(250, 22);
                // These are drop-down lists only, so each combo's selection is one of the items
                // set on Load, and the casts in SaveBtn_Click depend on that.
                if (boxes[i] is ComboBox combo) combo.DropDownStyle = ComboBoxStyle.DropDownList;
                Controls.Add(boxes[i]);
            }
            deviceComboBox.Items.AddRange(Pos.PosDeviceList);
            methodComboBox.Items.AddRange(Pos.MethodList);
            conTypeComboBox.Items.AddRange(ConTypes);
            saveButton.SetBounds(190, 260, 80, 28);
            cancelButton.SetBounds(100, 260, 80, 28);
            saveButton.Click += SaveBtn_Click;
            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            AcceptButton = saveButton;
            CancelButton = cancelButton;
            ClientSize = new Size(380, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ControlTools.SetFormFont(this);
            Load += OnFormLoad;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The connection is opened only for the bank query and is closed again before Pos.Get
            // runs.
            Utils.OpenConnection();
            // The empty entry with ID 0 is what a terminal shows when no bank entry matches its
            // BankID.
            bankComboBox.Items.Add(new Entity(0, ""));
            foreach (var bank in TableListForm.ChoiceNames("SELECT ID, Name FROM Banks WHERE BankKind = 2 ORDER BY Name"))
                bankComboBox.Items.Add(new Entity(int.Parse(bank.Key), bank.Value));
            DatabaseHelper.MainConnection.Close();
            // A new terminal starts with device ID 1, method 1 and connection type 1, which is the
            // first network entry.
            Pos pos = editingId == -1 ? new Pos { DeviceID = 1, MethodID = 1, ConType = 1 } : Pos.Get(editingId);
            nameTextBox.Text = pos.Name;
            // A DeviceID missing from PosDeviceList makes FindIndex return -1, and Math.Max turns
            // that into the first device.
            deviceComboBox.SelectedIndex = Math.Max(0, Array.FindIndex(Pos.PosDeviceList, d => d.ID == pos.DeviceID));
            // MethodID and ConType are stored 1-based, so subtracting one gives the combo index;
            // unset values are clamped to 0.
            methodComboBox.SelectedIndex = Math.Max(0, pos.MethodID - 1);
            conTypeComboBox.SelectedIndex = Math.Max(0, pos.ConType - 1);
            ipTextBox.Text = pos.IP;
            comTextBox.Text = pos.Com;
            terminalTextBox.Text = pos.Terminal;
            // The selection starts on the empty bank and moves to the entry whose ID equals
            // BankID, if there is one.
            bankComboBox.SelectedIndex = 0;
            for (int i = 0; i < bankComboBox.Items.Count; i++)
                if (((Entity)bankComboBox.Items[i]).ID == pos.BankID) bankComboBox.SelectedIndex = i;
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            if (nameTextBox.Text.Trim() == "")
            {
                MessageBoxFa.Show("نام دستگاه را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // The edited id is passed to the duplicate check together with the name.
            if (Pos.CheckDuplicate(editingId, nameTextBox.Text))
            {
                MessageBoxFa.Show("نام دستگاه تکراری است.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // Status is set to true on every save, so saving an inactive terminal turns it on
            // again.
            Pos pos = new Pos
            {
                ID = editingId,
                Name = nameTextBox.Text,
                DeviceID = ((PosDevice)deviceComboBox.SelectedItem).ID,
                PSPID = ((PosDevice)deviceComboBox.SelectedItem).ID,
                MethodID = methodComboBox.SelectedIndex + 1,
                ConType = conTypeComboBox.SelectedIndex + 1,
                IP = ipTextBox.Text,
                Com = comTextBox.Text,
                BankID = ((Entity)bankComboBox.SelectedItem).ID,
                Terminal = terminalTextBox.Text,
                Status = true
            };
            if (editingId == -1) Pos.Insert(pos);
            else Pos.Update(pos);
            // OK tells PosListForm to refill its list.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
