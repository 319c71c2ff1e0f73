/*
 * Nine per-table SELECTs, one per document kind, are merged by UNION ALL and then filtered by the
 * date range.
 */
namespace EasyAccPlusServer.Report;

// Every financial document of the range, of all kinds, in date order.
public class FinancialReportForm : ReportForm
{
    /// <summary>
    /// Each pair fills the table name {0} and the kind label {1}. The outer {0} and {1} stay for
    /// the date range, and Summed 1 totals Amount.
    /// </summary>
    public FinancialReportForm() : base("گزارش اسناد مالی",
        "SELECT D, K, N, A, P, S, Amount FROM (" + Union("SELECT {0}Date AS D, '{1}' AS K, {0}ID AS N, AccTitle AS A, iif(PersonName IS NULL OR PersonName = '', CounterTitle, PersonName) AS P, {0}Desc AS S, {0}Total AS Amount FROM [{0}]",
            new[] { "Receive", "دریافت" }, new[] { "Pay", "پرداخت" }, new[] { "Income", "درآمد" }, new[] { "Cost", "هزینه" }, new[] { "Wage", "دستمزد" },
            new[] { "Fund", "سرمایه" }, new[] { "Harvest", "برداشت" }, new[] { "Creditor", "سند بستانکاری" }, new[] { "Debtor", "سند بدهکاری" })
        + ") AS F WHERE D >= {0} AND D < {1} ORDER BY D, K, N",
        1, "تاریخ", "نوع سند", "شماره", "حساب", "طرف حساب", "شرح", "مبلغ")
    {
    }
}
