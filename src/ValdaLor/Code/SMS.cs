using System;
using System.Data.OleDb;
using Database.Maintenance;

namespace ValdaLor.Code
{
    // The SMS texts of the program: one SMSSection a kind of document (ProgramSettings.SmsSections), its text
    // as the user last saved it in [SMSTexts].
    public class SMS
    {
        // The ID of the SMSSection of each kind of document.
        public enum SMSSections
        {
            Receive = 2,
            Pay = 1,
            Income = 3,
            Wage = 3,
            FactorBuy = 37,
            FactorSell = 38,
            FactorReturn = 39,
            FactorPrv = 40,
            AddCreditor = 43,
            AddDebtor = 44,
            Harvest = 45,
            Fund = 46,
            FactorBack = 47,
            InvEntry = 48,
            InvExit = 49,
            InvInBack = 51,
            InvOutBack = 52
        }

        public static void ReadDB()
        {
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT ID, [Text] FROM SMSTexts", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                int id = (int)reader["ID"];
                SMSSection section = Array.Find(AppState.ProgramSettings.SmsSections, s => s.ID == id);
                if (section != null)
                {
                    section.Text = reader["Text"].ToString();
                }
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
        }
    }

    public class SMSSection
    {
        public int ID;
        public string Name;
        public string Text;

        public SMSSection(int id, string name, string text)
        {
            ID = id;
            Name = name;
            Text = text;
        }
    }
}
