/*
 * The constructor builds the list and the text box, then fills the list from the Comments table.
 * Sending first asks the vendor's service, then always stores the comment with the service's
 * answer as Sent, clears the box and reloads the list. A comment the vendor refused is kept
 * locally and the user is told.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Database.Maintenance;
using EasyWS.ir.valdalor.product_comment;
using PersianDateUtilities;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAccPlusServer.About;

// The user's comments to the vendor: each is kept in Comments and handed to the vendor's comment service; Sent
// tells whether the vendor took it.
public class CommentListForm : LocalForm
{
    /// <summary>
    /// Three columns: date, text, and whether it was sent.
    /// </summary>
    private readonly ListView commentList = new ListView { Name = "commentList", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
    private readonly TextBox commentTextBox = new TextBox { Name = "commentTextBox", Multiline = true, Dock = DockStyle.Bottom, Height = 60 };

    public CommentListForm()
    {
        Button sendButton = new Button { Name = "sendButton", Text = "ارسال نظر", Dock = DockStyle.Bottom, Height = 30 };
        sendButton.Click += SendButton_Click;
        commentList.Columns.Add("تاریخ", 90);
        commentList.Columns.Add("نظر", 380);
        commentList.Columns.Add("وضعیت", 90);
        Controls.Add(commentList);
        Controls.Add(commentTextBox);
        Controls.Add(sendButton);
        ClientSize = new Size(580, 360);
        Name = "CommentListForm";
        Text = "نظرات و پیشنهادها";
        ControlTools.SetFormFont(this);
        LoadComments();
    }

    /// <summary>
    /// Rows come newest first by ID; the reader and MainConnection are closed before returning.
    /// </summary>
    private void LoadComments()
    {
        commentList.Items.Clear();
        Utils.OpenConnection();
        OleDbDataReader reader = new OleDbCommand("SELECT CommentDate, [Text], Sent FROM Comments ORDER BY ID DESC", DatabaseHelper.MainConnection).ExecuteReader();
        while (reader.Read())
            commentList.Items.Add(new ListViewItem(new[] { PersianDateHelper.FormatDateForDisplay((DateTime)reader["CommentDate"]), reader["Text"].ToString(), (bool)reader["Sent"] ? "ارسال شد" : "ارسال نشد" }));
        reader.Close();
        DatabaseHelper.MainConnection.Close();
    }

    private void SendButton_Click(object sender, EventArgs e)
    {
        string text = commentTextBox.Text.Trim();
        // Empty or whitespace-only text is rejected before anything is sent or stored.
        if (text == "")
        {
            MessageBoxFa.Show("متن نظر را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            return;
        }
        // The service is called before the database is opened, so the row records the service's
        // answer.
        bool sent = new CommentWebService().AddComment(AppContext.LicenseInfo.LicenseState.ProductRegCode, text);
        Utils.OpenConnection();
        OleDbCommand command = new OleDbCommand("INSERT INTO Comments (ID, CommentDate, [Text], Sent) VALUES (?, ?, ?, ?)", DatabaseHelper.MainConnection);
        // The new ID is one more than the number of rows: with 4 comments stored, the new one gets
        // 5.
        command.Parameters.AddWithValue("@ID", (int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM Comments") + 1);
        command.Parameters.AddWithValue("@CommentDate", DateTime.Today);
        command.Parameters.AddWithValue("@Text", text);
        command.Parameters.AddWithValue("@Sent", sent);
        command.ExecuteNonQuery();
        DatabaseHelper.MainConnection.Close();
        // The box is cleared and the list is reloaded, so the new row appears at the top.
        commentTextBox.Text = "";
        LoadComments();
        if (!sent)
            MessageBoxFa.Show("نظر شما ذخیره شد ولی سازنده آن را نپذیرفت؛ ارسال نشد.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
    }
}
