/*
 * Declares three private data holders nested in the report form: an account record and a factor
 * item, each of which displays as its text label, and a flat row of dates, strings and numbers for
 * one factor report line.
 */
#region

using System;
using System.Windows.Forms;
using ValdaLor.Forms;
using ValdaLor.MdiTabStrip;
using EasyAccPlusServer;

#endregion


namespace EasyAccPlusServer.Report
{
    public partial class AllFactorReportForm : LocalForm
    {
        private class AccountRecord
        {
            public int Code;
            public string Label;

            /// <summary>
            /// Returning Label means a WinForms list control given this object with no
            /// DisplayMember set shows the label, not the type name.
            /// </summary>
            public override string ToString()
            {
                return Label;
            }
        }

        /// <summary>
        /// As a struct, copies are independent, so changing Title on an item read from a collection
        /// changes only that copy.
        /// </summary>
        private struct FactorItem
        {
            public int Index;
            public string Title;
            public int Rank;
            public string Note;

            public override string ToString()
            {
                return Title;
            }
        }

        /// <summary>
        /// A value type with many fields, so each assignment or pass by value copies all of them;
        /// unset numbers default to 0, dates to DateTime.MinValue and strings to null.
        /// </summary>
        private struct FactorReportRow
        {
            public DateTime StartDate;
            public DateTime EntryDate;
            public string Department;
            public string Category;
            public string FactorName;
            public string Unit;
            public DateTime ReportDate;
            public string Code;
            public string Owner;
            public string Location;
            public string Supplier;
            public string Grade;
            public string Remarks;
            public string Status;
            public string Reviewer;
            public string Approver;
            public double Weight;
            public double Minimum;
            public double Maximum;
            public string Comment;
            public double Actual;
            public double Target;
            public double Variance;
            public double Ratio;
            public double Score;
            public string Tag;
            public string Signature;
        }
    }
}
