namespace ValdaLor.Code
{
    // One text message to send: the number, the name it is for, and the text (empty when it can't be sent).
    public class SMSMessage
    {
        public string Number;
        public string Name;
        public string Text;

        public SMSMessage(string number, string name, string text)
        {
            Number = number;
            Name = name;
            Text = text;
        }
    }
}
