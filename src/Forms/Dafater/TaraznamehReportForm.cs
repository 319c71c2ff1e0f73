using System;
using System.Collections.Generic;
using EasyAccPlusServer.Report;

namespace EasyAccPlusServer.Dafater;

// The balance sheet at the last day: the parties, bank accounts and cash boxes that owe (assets) and the stock (purchases
// less the buy price of the goods sold, as the profit and loss report counts it) beside those owed, the capital less
// withdrawals (with the parties' debit and credit documents) and the profit or loss to that day; both sides agree.
public class TaraznamehReportForm : ReportForm
{
    private double assets, liabilities;

    public TaraznamehReportForm() : base("ترازنامه",
        ("SELECT G, A, SUM(Dr - Cr) FROM (" + Entries + ") AS E WHERE D < {1} GROUP BY G, A UNION ALL SELECT 'K', '', (" + string.Format(ProfitReportForm.Sold, "Sell")
            + ") - (" + string.Format(ProfitReportForm.Sold, "Return") + ") ORDER BY G, A").Replace("{0}", "#1900-01-01#"),
        0, "دارایی ها", "مبلغ", "بدهی ها و سرمایه", "مبلغ")
    {
    }

    protected override List<object[]> ReadRows(string query, DateTime from)
    {
        List<object[]> left = new List<object[]>(), right = new List<object[]>();
        double capital = 0, profit = 0, stock = 0;
        foreach (object[] row in Read(query))
        {
            double balance = Number(row[2]);
            if (row[0].ToString() == "K")
            {
                stock -= balance;
                profit -= balance;
            }
            else if (row[0].ToString() != "S")
                (balance >= 0 ? left : right).Add(new[] { row[1], (object)Math.Abs(balance) });
            else if (row[1].ToString() == "سرمایه" || row[1].ToString() == "برداشت" || row[1].ToString().StartsWith("اسناد "))
                capital -= balance;
            else if (row[1].ToString() == "خرید" || row[1].ToString() == "برگشت از خرید")
                stock += balance;
            else
                profit -= balance;
        }
        left.Add(new object[] { "موجودی کالا", stock });
        right.Add(new object[] { "سرمایه", capital });
        right.Add(new object[] { "سود (زیان)", profit });
        assets = liabilities = 0;
        List<object[]> rows = new List<object[]>();
        for (int i = 0; i < Math.Max(left.Count, right.Count); i++)
        {
            object[] l = i < left.Count ? left[i] : new object[] { "", "" }, r = i < right.Count ? right[i] : new object[] { "", "" };
            assets += Number(l[1]);
            liabilities += Number(r[1]);
            rows.Add(new[] { l[0], l[1], r[0], r[1] });
        }
        return rows;
    }

    protected override string[] Totals(List<object[]> rows)
    {
        return new[] { "جمع دارایی ها", Money(assets), "جمع بدهی ها و سرمایه", Money(liabilities) };
    }
}
