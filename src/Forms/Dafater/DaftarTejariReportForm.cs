using EasyAccPlusServer.Report;

namespace EasyAccPlusServer.Dafater;

// The commercial ledger: every entry of the range in date order, debit and credit.
public class DaftarTejariReportForm : ReportForm
{
    public DaftarTejariReportForm() : base("دفتر تجاری",
        "SELECT D, K, N, A, S, Dr, Cr FROM (" + Entries + ") AS E WHERE D >= {0} AND D < {1} ORDER BY D, K, N, Cr",
        2, "تاریخ", "نوع سند", "شماره", "حساب", "شرح", "بدهکار", "بستانکار")
    {
    }
}
