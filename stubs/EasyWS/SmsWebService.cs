// Stand-in for the vendor's SMS panel, a web service of the vendor like the others of EasyWS, which can't be had:
// it keeps each message it is given as one line (the number, a tab, the text with its line breaks written \n) in
// SmsOutbox.txt in the program's folder and answers that it was sent. Nothing goes to the network.
using System.IO;

namespace EasyWS.ir.valdalor.product_sms
{
    public class SmsWebService
    {
        public bool SendSms(string number, string text)
        {
            string line = number + "\t" + text.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
            File.AppendAllText(Path.Combine(AppState.ProgramSettings.AppDirectory, "SmsOutbox.txt"), line + "\n");
            return true;
        }
    }
}
