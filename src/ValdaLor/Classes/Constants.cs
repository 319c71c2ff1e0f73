/*
 * Shared program constants: the software products and their groups, two numbered factor patterns,
 * and a red used as a software colour.
 */
using System.Drawing;

namespace ValdaLor.Classes
{
    public static class Constants
    {
        public enum Softwares
        {
            Accounting,
            AccountingPlus,
            AS,
            Order,
            Inventory,
            Factor,
            Taxpayer,
            Check,
            Asset,
            Loan,
            Finance,
            Bourse,
            Coin,
            Salary,
            SalaryPlus,
            Rollcall,
            GameClub,
            Academy,
            Apartment,
            Building,
            Charge,
            Club,
            Queue
        }

        public enum SoftwareGroups
        {
            Accounting,
            Charge,
            Club,
            Exchange
        }

        public enum FactorPatterns
        {
            /// <summary>
            /// Explicit values, so Exit and Member keep these numbers whatever their order.
            /// </summary>
            Exit = 5,
            Member = 12
        }

        public static class SoftwareColors
        {
            public static Color Red = Color.FromArgb(192, 0, 0);
        }
    }
}
