/*
 * Tests the subsidiary ledger form for one person. The person is chosen in the form's person box,
 * its report button is clicked, and the rows it keeps in its private m_list are checked along with
 * its browser HTML. The seed is BuyAndSell plus an older sell and a recent receipt. The report
 * starts from the balance before the date range and carries a running balance through the entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EasyAccPlusServer.Dafater;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The subsidiary ledger of an account, over the ledger's entries (Haml, Detail, Moein).
    public partial class ReportsTests
    {
        [Fact]
        public void LedgerOfAnAccountStartsFromItsBalanceBeforeTheRangeAndRunsItThroughItsEntries()
        {
            BuyAndSell();
            // Eighty days back, outside the range, so its 2500 appears only in the HTML and not as
            // a row.
            Insert("INSERT INTO Sell (SellID, SellNumber, SellDate, PersonID, PersonName, SellTotal) VALUES (2, '5', ?, 2, 'رضا', 2500)", Today.AddDays(-80));
            Insert("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, AccTitle, PersonName) VALUES (1, ?, 500, 'ملت', 'رضا')", Today.AddDays(-1));
            using (DaftarMoeenReportForm form = new DaftarMoeenReportForm(0))
            {
                form.Show();
                ToolStripComboBox persons = Get<ToolStripComboBox>(form, "m_cmbPersons");
                persons.SelectedIndex = persons.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "رضا");
                Get<ToolStrip>(form, "m_toolStrip").Items.OfType<ToolStripButton>().Single(b => b.Text == "گزارش").PerformClick();
                List<string[]> rows = Get<List<string[]>>(form, "m_list");

                Assert.Equal(3, rows.Count);
                Assert.Contains(rows, r => r[5] == Money(6000) && r[4] == Money(0));
                Assert.Contains(rows, r => r[4] == Money(5000) && r[5] == Money(0));
                // The third row is the 500 receipt, in the same column as the 5000 entry; the
                // running balance after it is 3000, marked بد.
                Assert.Equal(Money(500), rows[2][4]);
                Assert.Equal("بد", rows[2][6]);
                Assert.Equal(Money(3000), rows[2][7]);
                Assert.Contains(Money(2500), Html(form, "m_webBrowser"));
            }
        }
    }
}
