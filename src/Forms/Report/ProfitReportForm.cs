/*
 * Builds one row per item of the statement, each a caption and a signed amount.
 */
namespace EasyAccPlusServer.Report;

// Profit and loss of the range: sales less returns, less the buy price of the goods sold, plus incomes, less costs.
public class ProfitReportForm : ReportForm
{
    /// <summary>
    /// The doubled braces survive the format that fills the table name, leaving {0} and {1} for the
    /// date range. A range with no lines gives 0.
    /// </summary>
    public const string Sold = "SELECT iif(SUM(G.Quantity * P.BuyingPrice) IS NULL, 0, SUM(G.Quantity * P.BuyingPrice)) FROM ([{0}] AS T INNER JOIN {0}goods AS G ON T.{0}ID = G.{0}ID) INNER JOIN Products AS P ON G.ProductID = P.ProductId WHERE T.{0}Pre = FALSE AND T.{0}Date >= {{0}} AND T.{0}Date < {{1}}";

    /// <summary>
    /// The third element is the sign, so returns, costs and wages are negated. The buy price of
    /// goods sold is also negated, while that of returned goods is added back.
    /// </summary>
    public ProfitReportForm() : base("سود و زیان",
        Union("SELECT '{0}', {2}iif(SUM({1}Total) IS NULL, 0, SUM({1}Total)) FROM [{1}] WHERE {1}Date >= {{0}} AND {1}Date < {{1}}{3}",
            new[] { "فروش", "Sell", "", " AND SellPre = FALSE" }, new[] { "برگشت از فروش", "Return", "-", " AND ReturnPre = FALSE" },
            new[] { "درآمدها", "Income", "", "" }, new[] { "هزینه ها", "Cost", "-", "" }, new[] { "دستمزدها", "Wage", "-", "" })
        + " UNION ALL SELECT 'بهای کالای فروش رفته', -(" + string.Format(Sold, "Sell") + ") UNION ALL SELECT 'بهای کالای برگشتی', (" + string.Format(Sold, "Return") + ")",
        1, "شرح", "مبلغ")
    {
        // The total row sums all the signed lines, which gives the net result.
        TotalCaption = "سود (زیان) خالص";
    }
}
