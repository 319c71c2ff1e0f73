namespace EasyAccPlusServer.Report;

// Each party's debit and credit in the range (invoices, their payments, financial documents) and what it owes or is owed.
public class CreditorDebtorReportForm : ReportForm
{
    public CreditorDebtorReportForm() : base("گزارش بدهکاران و بستانکاران",
        "SELECT A, iif(SUM(Dr) > SUM(Cr), 'بدهکار', iif(SUM(Dr) < SUM(Cr), 'بستانکار', '-')), SUM(Dr), SUM(Cr), SUM(Dr - Cr) FROM (" + Entries
        + ") AS E WHERE G = 'P' AND D >= {0} AND D < {1} GROUP BY A ORDER BY A",
        3, "طرف حساب", "وضعیت", "بدهکار", "بستانکار", "مانده")
    {
    }
}
