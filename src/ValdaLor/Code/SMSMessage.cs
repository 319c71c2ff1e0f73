namespace ValdaLor.Code
{
    // One text message to send: the name it is for, the number, and the text (empty when it can't be sent).
    // The lists make it as (name, number, text).
    public class SMSMessage
    {
        public string Number;
        public string Name;
        public string Text;

        public SMSMessage(string name, string number, string text)
        {
            Name = name;
            Number = number;
            Text = text;
        }
    }
}
