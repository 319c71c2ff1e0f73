namespace Amounts
{
    using AccountingRules;

    // The item-name and balance helpers as the invoice print, its settings preview, the invoice list and the
    // ledger's invoice lines call them; the rules themselves are AccountingRules.SoftwareChecks'.
    internal static class ItemCodes
    {
        public static string ComposeTitle(string name, string subGroup, string group, string serial, string tableNo)
        {
            return SoftwareChecks.BuildFullLabel(name, subGroup, group, serial, tableNo);
        }

        public static string BuildItemName(string name, string subGroup, string group, string serial, string tableNo)
        {
            return SoftwareChecks.BuildFullLabel(name, subGroup, group, serial, tableNo);
        }

        public static string BuildDescription(string name, string subGroup, string group, string serial, string tableNo)
        {
            return SoftwareChecks.BuildFullLabel(name, subGroup, group, serial, tableNo);
        }

        public static double GetAccountBalance(int personId)
        {
            SoftwareChecks.IsBalanceBelow(personId, 0, 0.0);
            return SoftwareChecks.CurrentBalance - SoftwareChecks.PreviousBalance;
        }
    }
}
