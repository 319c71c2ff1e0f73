/*
 * Clears and recomputes posting data in an OleDb database, choosing the tables by the edition held
 * in AppState.ProgramSettings.SelectedSoftware. Two methods pass fixed sets of table names to
 * DatabaseHelper.ExecuteNonQuery2. SaveClosingDate rolls back calculated EXPLINK rows from a date
 * onward and deletes daily and finance rows on that date. UpdateAccountBalances collects ids,
 * computes each balance through PersonDebt and writes it back. Every method except the first two
 * runs its commands on MainConnection; only HasEntriesOnDate opens and closes that connection
 * itself, and the others expect it to be open already.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using static ValdaLor.Classes.Constants;
using Database.Maintenance;
namespace Ledger.Posting
{
    /// <summary>
    /// All members are static, so no instance state exists; the only shared resource is
    /// MainConnection.
    /// </summary>
    internal class LedgerPosting : DatabaseHelper
    {
        /// <summary>
        /// حذف تمام موجودیت ها
        /// </summary>
        static public void CheckAccountingModules()
        {
            // DAILY_MASTER is passed for every edition before any edition check.
            DatabaseHelper.ExecuteNonQuery2("DAILY_MASTER");
            if (AppState.ProgramSettings.SelectedSoftware == Softwares.Check || AppState.ProgramSettings.SelectedSoftware == Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Softwares.AS)
            {
                DatabaseHelper.ExecuteNonQuery2("DAILY");
                DatabaseHelper.ExecuteNonQuery2("WORK_FLOW");
            }
            // This set overlaps the one above, so Accounting, AccountingPlus and AS reach
            // ExecuteNonQuery2 four times in total. Finance gets only DAILY_MASTER and FINANCE,
            // and any edition in neither set gets only DAILY_MASTER.
            if (AppState.ProgramSettings.SelectedSoftware == Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Softwares.AS)
            {
                DatabaseHelper.ExecuteNonQuery2("FINANCE");
            }
        }
        /// <summary>
        /// حذف داده های عملکرد روزانه
        /// </summary>
        static public void CheckTradingModules()
        {
            // Bourse and Coin take their own path with WORK_FLOW, plus CONFIRM for Bourse only;
            // every other edition goes to the else branch.
            if (AppState.ProgramSettings.SelectedSoftware == Softwares.Bourse || AppState.ProgramSettings.SelectedSoftware == Softwares.Coin)
            {
                DatabaseHelper.ExecuteNonQuery2("WORK_FLOW");
                if (AppState.ProgramSettings.SelectedSoftware == Softwares.Bourse) DatabaseHelper.ExecuteNonQuery2("CONFIRM");
            }
            else
            {
                DatabaseHelper.ExecuteNonQuery2("DAILY_MASTER");
                DatabaseHelper.ExecuteNonQuery2("DAILY");
                // Check stops after DAILY_MASTER and DAILY, while all remaining editions also pass
                // FINANCE and CONFIRM.
                if (AppState.ProgramSettings.SelectedSoftware != Softwares.Check)
                {
                    DatabaseHelper.ExecuteNonQuery2("FINANCE");
                    DatabaseHelper.ExecuteNonQuery2("CONFIRM");
                }
            }
        }
        /// <summary>
        /// حذف داده های عملکرد روزانه براساس تاریخ
        /// </summary>
        /// <param name="_d">تاریخ</param>
        static public void SaveClosingDate(DateTime _d)
        {
            // OleDb binds parameters by position, so p1 fills DATE= and p2 fills DATE>=, and the
            // AddWithValue order must match the order of the ? marks. With _d on the 10th, a
            // calculated row dated the 12th becomes uncalculated, loses CALC_DATE and is moved
            // back to the 10th. A row dated the 9th, or any uncalculated row, is left as it is.
            OleDbCommand Cmd = new OleDbCommand("UPDATE [EXPLINK] SET [CALC_STATUS]=FALSE, [CALC_DATE]=NULL, [DATE]=? WHERE ([DATE]>=? AND [CALC_STATUS]=TRUE)", MainConnection);
            Cmd.Parameters.AddWithValue("p1", _d);
            Cmd.Parameters.AddWithValue("p2", _d);
            Cmd.ExecuteNonQuery();
            // These deletes match DATE exactly equal to _d, unlike the >= test on EXPLINK above;
            // the edition sets are the same as in CheckAccountingModules.
            if (AppState.ProgramSettings.SelectedSoftware == Softwares.Check || AppState.ProgramSettings.SelectedSoftware == Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Softwares.AS)
            {
                OleDbCommand Cmd1 = new OleDbCommand("DELETE FROM [DAILY_MASTER] WHERE [DAILY_MASTER].[DATE]=? ", MainConnection);
                Cmd1.Parameters.AddWithValue("p1", _d);
                Cmd1.ExecuteNonQuery();
                OleDbCommand Cmd2 = new OleDbCommand("DELETE FROM [DAILY] WHERE [DAILY].[DATE]=? ", MainConnection);
                Cmd2.Parameters.AddWithValue("p1", _d);
                Cmd2.ExecuteNonQuery();
            }
            if (AppState.ProgramSettings.SelectedSoftware == Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Softwares.AS)
            {
                OleDbCommand Cmd3 = new OleDbCommand("DELETE FROM [FINANCE] WHERE [FINANCE].[DATE]=? ", MainConnection);
                Cmd3.Parameters.AddWithValue("p1", _d);
                Cmd3.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// بروز رسانی مانده حساب پرسنل
        /// </summary>
        /// <param name="DT">تاریخ محاسبه تا روز</param>
        static public void UpdateAccountBalances(DateTime DT)
        {
            // The ids are read into a list and the reader is closed before any update runs, so no
            // update command executes while the reader still holds MainConnection.
            List<int> Persons = new List<int>();
            OleDbDataReader DR1 = new OleDbCommand("", MainConnection).ExecuteReader();
            while (DR1.Read())
            {
                // A null cell becomes an empty string here, and int.Parse then throws
                // FormatException.
                Persons.Add(int.Parse(DR1[""].ToString()));
            }
            DR1.Close();
            foreach (int PI in Persons)
            {
                // DT is passed, so PersonDebt takes its date-bounded branch and binds DT as its
                // parameter.
                double Debt = PersonDebt(PI, DT);
                OleDbCommand Cmd1 = new OleDbCommand("", MainConnection);
                // Positional binding: the balance is bound first and the id second.
                Cmd1.Parameters.AddWithValue("", Debt);
                Cmd1.Parameters.AddWithValue("", PI);
                Cmd1.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// محاسبه مانده حساب پرسنل
        /// </summary>
        /// <param name="PI">کارت پرسنل</param>
        /// <param name="DT">تاریخ محاسبه تا روز</param>
        /// <returns>مانده حساب</returns>
        private static double PersonDebt(int PI, DateTime? DT)
        {
            // For a person, the id is appended as text after this fragment.
            string Person = "FINANCE.OWNER='PERSON' AND FINANCE.PERSON_ID=";
            // An id of -1 switches to company-owned rows. The loan step below compares Person with
            // its original text, so it never runs for the company.
            if (PI == -1)//مالی شرکت
            {
                Person = "FINANCE.OWNER='COMPANY'";
                PI = 0;
            }
            string SubQuery1 = "";
            string SubQuery2 = "";
            string SubQuery3 = "";
            string SubQuery4 = "";
            try
            {
                SubQuery1 = "" + Person + PI.ToString() + "";
                SubQuery2 = "" + Person + PI.ToString() + "";
                SubQuery3 = "" + Person + PI.ToString() + "";
                SubQuery4 = "" + Person + PI.ToString();
            }
            catch { }
            double d = 0;
            string dd = "" + SubQuery4;
            // Fragments are added by edition: Accounting, AccountingPlus and AS get both optional
            // groups, Check only the first, Finance and Loan only the second, and AS also the last
            // one.
            if (DT.HasValue)
            {
                dd = dd + "" + SubQuery1 + "" + SubQuery2 + "";
                if (AppState.ProgramSettings.SelectedSoftware == Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Softwares.Check || AppState.ProgramSettings.SelectedSoftware == Softwares.AS)
                {
                    dd = dd + "" + SubQuery3 + "" + SubQuery3 + "";
                }
                if (AppState.ProgramSettings.SelectedSoftware == Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == Softwares.AS)
                {
                    dd = dd + "" + SubQuery3 + "" + SubQuery3 + "" + SubQuery3 + "" + SubQuery3 + "";
                }
                if (AppState.ProgramSettings.SelectedSoftware == Softwares.AS)
                {
                    dd = dd + "" + SubQuery3 + "";
                }
            }
            dd += " ";
            OleDbCommand Cmd2 = new OleDbCommand(dd, MainConnection);
            if (DT.HasValue)
            {
                Cmd2.Parameters.AddWithValue("p1", DT.Value);
            }
            OleDbDataReader DR2 = Cmd2.ExecuteReader();
            // Only the first column of the first row is used; no row or an empty cell leaves d at
            // 0.
            if (DR2.HasRows)
            {
                DR2.Read();
                if (DR2[0].ToString() != "")
                {
                    d = Double.Parse(DR2[0].ToString());
                }
            }
            DR2.Close();
            // For Loan and AS, the installment amounts of the person's loans are added on top of
            // the finance balance.
            if (AppState.ProgramSettings.SelectedSoftware == Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == Softwares.AS)
            {
                if (Person == "FINANCE.OWNER='PERSON' AND FINANCE.PERSON_ID=")
                {
                    string LoanId = "";
                    string Loan = "";
                    //-loan----
                    Loan = "SELECT [FINANCE].[LOAN_ID] FROM [FINANCE] WHERE [FINANCE].[LOAN_ID]>0 AND [FINANCE].[PERSON_ID]=?";
                    // This gathers every positive LOAN_ID recorded for the person, and duplicates
                    // are kept.
                    Cmd2 = new OleDbCommand(Loan, MainConnection);
                    Cmd2.Parameters.AddWithValue("p1", PI);
                    DR2 = Cmd2.ExecuteReader();
                    while (DR2.Read())
                    {
                        // Each id adds text such as " OR [ID]=5 ", which extends the OR chain
                        // built below.
                        LoanId = LoanId + " OR [ID]=" + DR2[0].ToString() + " ";
                    }
                    DR2.Close();
                    // With no loans this step is skipped and d keeps the finance result.
                    if (LoanId != "")
                    {
                        // The final trailing space is dropped. Ids 5 and 8 give "WHERE [ID]=-1 OR
                        // [ID]=5  OR [ID]=8 OR [PARENT_ID]=-1 OR [PARENT_ID]=5  OR [PARENT_ID]=8",
                        // with the -1 terms giving each OR chain its first operand.
                        LoanId = LoanId.Substring(0, LoanId.Length - 1);
                        Loan = "SELECT SUM([QISSI]) FROM [AVAL] WHERE [ID]=-1" + LoanId + " OR [PARENT_ID]=-1" + LoanId.Replace("[ID]", "[PARENT_ID]");

                        Cmd2 = new OleDbCommand(Loan, MainConnection);
                        DR2 = Cmd2.ExecuteReader();
                        // A null SUM, when no AVAL row matches, leaves d unchanged.
                        if (DR2.Read() && DR2[0].ToString() != "")
                        {
                            d += Double.Parse(DR2[0].ToString());
                        }
                        DR2.Close();
                    }
                }
            }
            return d;
        }
        /// <summary>
        /// Returns true if either count below is positive, that is, if the store holds qualifying
        /// AVAL or FINANCE rows dated on or before DT.
        /// </summary>
        static public bool HasEntriesOnDate(DateTime DT)
        {
            ValdaLor.Code.Utils.OpenConnection();
            bool ok = false;
            // This counts AVAL rows whose FISH_ID is -1 and whose DATE is on or before DT.
            OleDbCommand Cmd1 = new OleDbCommand("SELECT COUNT([ID]) FROM [AVAL] WHERE [FISH_ID]=-1 AND [AVAL].[DATE]<=?", MainConnection);
            Cmd1.Parameters.AddWithValue("p1", DT);
            OleDbDataReader DR1 = Cmd1.ExecuteReader();
            if (DR1.Read() && int.Parse(DR1[0].ToString()) > 0)
            {
                ok = true;
            }
            DR1.Close();
            // The second query runs even when the first count was positive; it counts person-owned
            // FINANCE rows flagged REVERS or FORCE with PFDATE on or before DT.
            OleDbCommand Cmd3 = new OleDbCommand("SELECT COUNT([FINANCE].[PERSON_ID]) FROM [FINANCE] WHERE [FINANCE].[OWNER]='PERSON' AND ([FINANCE].[REVERS]=TRUE OR [FINANCE].[FORCE]=TRUE) AND [FINANCE].[PFDATE]<=?", MainConnection);
            Cmd3.Parameters.AddWithValue("p1", DT);
            OleDbDataReader DR3 = Cmd3.ExecuteReader();
            if (DR3.Read() && int.Parse(DR3[0].ToString()) > 0)
            {
                ok = true;
            }
            DR3.Close();
            // The shared connection is closed on every normal return, even if it was open before
            // the call, so a caller must reopen it before using the other methods.
            MainConnection.Close();
            return ok;
        }

    }
}
