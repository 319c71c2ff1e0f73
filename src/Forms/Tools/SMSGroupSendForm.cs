/*
 * The constructor fills the group list with "all persons" at index 0 and then every group by name,
 * adding the IDs to groupIds in the same order, so a combo index is also an index into groupIds.
 * On send, the persons with a mobile number, in the chosen group or in all groups, are read into a
 * list of messages. In each message {0} in the text is replaced by the person's name. The messages
 * are then sent one after the other, and the count shown is the number of sends that returned
 * null.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Tools;

// One text to the persons of a group (PERSONGROUPS, Persons.GROUP_ID) or to all persons with a mobile number, through
// SMSSendingForm's sending call. The text starts as the program's "SMS to persons" text, {0} standing for the name.
public class SMSGroupSendForm : LocalForm
{
    private readonly ComboBox groupComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 12), Size = new Size(300, 22) };
    private readonly TextBox textBox = new TextBox { Multiline = true, Location = new Point(10, 45), Size = new Size(300, 120) };
    /// <summary>
    /// The first 0 stands for the "all persons" entry so that the positions line up with the
    /// combo's items; it is never used as a group ID, because the filter is applied only when the
    /// index is above 0.
    /// </summary>
    private readonly List<int> groupIds = new List<int> { 0 };

    public SMSGroupSendForm()
    {
        Button sendButton = new Button { Name = "sendButton", Text = "ارسال", Location = new Point(10, 175), Size = new Size(90, 28) };
        sendButton.Click += SendButton_Click;
        Controls.Add(new Label { Text = "گروه اشخاص :", Location = new Point(315, 15), AutoSize = true });
        Controls.Add(new Label { Text = "متن پیامک :", Location = new Point(315, 48), AutoSize = true });
        Controls.AddRange(new Control[] { groupComboBox, textBox, sendButton });
        ClientSize = new Size(400, 215);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "SMSGroupSendForm";
        Text = "ارسال گروهی پیامک";
        ControlTools.SetFormFont(this);

        // Takes the Text of the settings' SMS section whose ID is SMS.SMSSections.Income.
        textBox.Text = Array.Find(AppState.ProgramSettings.SmsSections, s => s.ID == (int)SMS.SMSSections.Income).Text;
        groupComboBox.Items.Add("همه اشخاص");
        Utils.OpenConnection();
        OleDbDataReader reader = new OleDbCommand("SELECT ID, NAME FROM PERSONGROUPS ORDER BY NAME", DatabaseHelper.MainConnection).ExecuteReader();
        while (reader.Read())
        {
            groupIds.Add((int)reader["ID"]);
            groupComboBox.Items.Add(reader["NAME"].ToString());
        }
        reader.Close();
        DatabaseHelper.MainConnection.Close();
        // Index 0 selects all persons by default.
        groupComboBox.SelectedIndex = 0;
    }

    private void SendButton_Click(object sender, EventArgs e)
    {
        // A text of only spaces counts as empty.
        if (textBox.Text.Trim() == "")
        {
            MessageBoxFa.Show(SMSSendingForm.EmptyText, "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            return;
        }
        List<SMSMessage> messages = new List<SMSMessage>();
        Utils.OpenConnection();
        // The group condition and its parameter are added only for a chosen group. Persons whose
        // Mobile is NULL fail the <> '' test and are left out too.
        OleDbCommand command = new OleDbCommand("SELECT Name, Mobile FROM Persons WHERE Mobile <> ''" + (groupComboBox.SelectedIndex > 0 ? " AND GROUP_ID=?" : ""), DatabaseHelper.MainConnection);
        if (groupComboBox.SelectedIndex > 0)
            command.Parameters.AddWithValue("@GROUP_ID", groupIds[groupComboBox.SelectedIndex]);
        OleDbDataReader reader = command.ExecuteReader();
        // The mobile is trimmed, and every {0} becomes the name: "Dear {0}" for a person named N
        // gives "Dear N".
        while (reader.Read())
            messages.Add(new SMSMessage(reader["Name"].ToString(), reader["Mobile"].ToString().Trim(), textBox.Text.Replace("{0}", reader["Name"].ToString())));
        // All rows are read and the connection closed before any message is sent.
        reader.Close();
        DatabaseHelper.MainConnection.Close();
        // Each message is sent in turn, even after failures, and a null result counts as sent:
        // with 10 persons and 2 failed sends the box shows 8.
        int sent = messages.FindAll(m => SMSSendingForm.Send(m) == null).Count;
        MessageBoxFa.Show(sent + " پیامک ارسال شد.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
    }
}
