/*
 * Checks the typed amount and hands it to the shared Pos.CurrentPos. The terminal's answer arrives
 * later through its ResultReceived event, and this form writes it into the label. The constructor
 * replaces Pos.CurrentPos with the default terminal, or with a new Pos when there is none, and
 * subscribes to the event. Closing the form unsubscribes, so the shared object no longer calls
 * ShowAnswer on a closed form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Tools
{
    // An amount sent to the default card terminal (Pos.CurrentPos.PosSend), with the terminal's answer.
    public class PosPriceForm : LocalForm
    {
        private readonly TextBox priceTextBox = new TextBox { Location = new Point(20, 15), Size = new Size(220, 22) };
        private readonly Button sendButton = new Button { Text = "ارسال به کارتخوان", Location = new Point(20, 50), Size = new Size(220, 28) };
        private readonly Label answerLabel = new Label { Location = new Point(20, 90), Size = new Size(330, 60) };

        public PosPriceForm()
        {
            Text = "ارسال مبلغ به کارتخوان";
            Controls.Add(new Label { Text = "مبلغ :", Location = new Point(250, 18), Size = new Size(100, 20) });
            Controls.Add(priceTextBox);
            Controls.Add(sendButton);
            Controls.Add(answerLabel);
            // Enter in the amount box presses the send button.
            AcceptButton = sendButton;
            ClientSize = new Size(370, 160);
            ControlTools.SetFormFont(this);
            sendButton.Click += SendButton_Click;
            // Pos.CurrentPos is static, so after this any other code reading it gets this
            // terminal.
            Pos.CurrentPos = Pos.GetDefault() ?? new Pos();
            Pos.CurrentPos.ResultReceived += ShowAnswer;
            FormClosed += (s, e) => Pos.CurrentPos.ResultReceived -= ShowAnswer;
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            // Rejects text that does not parse as a number and amounts of zero or less, such as
            // "abc", "0" or "-5"; double.TryParse reads the text by the current culture.
            if (!double.TryParse(priceTextBox.Text, out double price) || price <= 0)
            {
                MessageBoxFa.Show("مبلغ را درست وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // PosSend's result is not read here; the label keeps this waiting text until
            // ShowAnswer replaces it.
            answerLabel.Text = "در انتظار پاسخ دستگاه ...";
            Pos.CurrentPos.PosSend(price);
        }

        private void ShowAnswer(string answer)
        {
            // The event may be raised off the UI thread, so the label is then set through
            // BeginInvoke, and directly otherwise.
            if (InvokeRequired) BeginInvoke(new Action(() => answerLabel.Text = answer));
            else answerLabel.Text = answer;
        }
    }
}
