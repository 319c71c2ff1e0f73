using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EasyWS.ir.valdalor.product_sms;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace ValdaLor.Forms;

// The text messages that a list (invoices, cheques, financial documents) made, with their person, number and text:
// Send hands each to the SMS panel and shows what came of it. A message without text (its person has no mobile
// number) is not sent.
public class SMSSendingForm : LocalForm
{
    public const string EmptyText = "متن پیامک خالی است.";
    private readonly List<SMSMessage> messages;
    private readonly ListView messageList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
    private readonly Label resultLabel = new Label { Dock = DockStyle.Bottom, Height = 24 };

    public SMSSendingForm(List<SMSMessage> messages)
    {
        this.messages = messages;
        foreach (string column in new[] { "نام", "شماره", "متن", "وضعیت" })
            messageList.Columns.Add(column, column == "متن" ? 300 : 120);
        foreach (SMSMessage message in messages)
            messageList.Items.Add(new ListViewItem(new[] { message.Name, message.Number, message.Text, "" }));
        Button sendButton = new Button { Name = "sendButton", Text = "ارسال", Dock = DockStyle.Bottom, Height = 30 };
        sendButton.Click += SendButton_Click;
        Controls.Add(messageList);
        Controls.Add(resultLabel);
        Controls.Add(sendButton);
        ClientSize = new Size(680, 350);
        StartPosition = FormStartPosition.CenterParent;
        Text = "ارسال پیامک";
        ControlTools.SetFormFont(this);
    }

    private void SendButton_Click(object sender, EventArgs e)
    {
        int sent = 0;
        for (int i = 0; i < messages.Count; i++)
        {
            string refusal = Send(messages[i]);
            messageList.Items[i].SubItems[3].Text = refusal ?? "ارسال شد";
            if (refusal == null)
                sent++;
        }
        resultLabel.Text = sent + " پیامک از " + messages.Count + " ارسال شد.";
    }

    // The one sending call of the program: null when the SMS panel took the message, else why it was not sent.
    public static string Send(SMSMessage message)
    {
        if (message.Text.Trim() == "")
            return EmptyText;
        try { return new SmsWebService().SendSms(message.Number, message.Text) ? null : "ارسال نشد"; }
        catch (Exception) { return "ارسال نشد"; }
    }
}
