using System.Collections.Generic;
using System.Data.OleDb;
using Database.Maintenance;

namespace Amounts
{
    // Item titles of printed invoices and the running balance of a party (what the invoice prints and SMS use).
    public class ItemCodes
    {
        // The name of an invoice line: the item's name with its model, series and brand, and its note in brackets.
        public static string BuildItemName(string code, string series, string prefix, string suffix, string unit)
        {
            List<string> parts = new List<string>();
            foreach (string part in new string[] { code, prefix, series, suffix })
            {
                if (!string.IsNullOrEmpty(part))
                    parts.Add(part.Trim());
            }
            string name = string.Join(" ", parts.ToArray());
            if (!string.IsNullOrEmpty(unit))
                name += " (" + unit.Trim() + ")";
            return name;
        }

        public static string ComposeTitle(string description, string name, string code, string unit, string category)
        {
            return BuildItemName(description, name, code, unit, category);
        }

        public static string BuildDescription(string name, string category, string brand, string model, string color)
        {
            return BuildItemName(name, category, model, brand, color);
        }

        // What the party and the business owe each other: below zero the party owes, above zero the party is owed.
        // Runs on the open MainConnection, as its callers have it open.
        public static double GetAccountBalance(int personId)
        {
            return Sum("SELECT SUM(BuyTotal) FROM Buy WHERE PersonID = " + personId)
                + Sum("SELECT SUM(ReturnTotal) FROM [Return] WHERE PersonID = " + personId)
                + Sum("SELECT SUM(OrderFinancePrice) FROM OrderFinance WHERE FactorType = 1 AND PersonID = " + personId)
                - Sum("SELECT SUM(OrderFinancePrice) FROM OrderFinance WHERE FactorType = 3 AND PersonID = " + personId)
                - Sum("SELECT SUM(SellTotal) FROM Sell WHERE SellPre = False AND PersonID = " + personId)
                - Sum("SELECT SUM(BackTotal) FROM Back WHERE PersonID = " + personId)
                - Sum("SELECT SUM(BuyFinancePrice) FROM BuyFinance WHERE FactorType = 2 AND PersonID = " + personId)
                + Sum("SELECT SUM(BuyFinancePrice) FROM BuyFinance WHERE FactorType = 4 AND PersonID = " + personId);
        }

        private static double Sum(string query)
        {
            object value = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteScalar();
            return value == null || value.ToString() == "" ? 0 : double.Parse(value.ToString());
        }
    }
}
