using System.Collections.Generic;
using EasyAccPlusServer.Dafater;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The subsidiary ledger: it builds once CheckReports.CheckReportBuilder is in the program.
    public partial class ReportsTests
    {
        [Fact]
        public void LedgerStartsFromTheBalanceBeforeTheRangeAndRunsItThroughItsRows()
        {
            Insert("INSERT INTO Moein (MoeenID, MoeenName, OtherPrice) VALUES (1, 'اشخاص', 1), (1001, 'علی رضایی', 0)");
            string voucher = "INSERT INTO Haml (VoucherID, VoucherNo, VoucherType, VDate, Sharh) VALUES (?, ?, ?, ?, 'فاکتور')";
            string detail = "INSERT INTO Detail (ID, VoucherID, MoeenCode, Mablagh, Kind) VALUES (?, ?, 1001, ?, 0)";
            Insert(voucher, 1, 11, 1, Today.AddDays(-90));
            Insert(detail, 1, 1, 100000);
            Insert(voucher, 2, 12, 1, Today.AddDays(-3));
            Insert(detail, 2, 2, 50000);
            Insert(voucher, 3, 13, 2, Today.AddDays(-1));
            Insert(detail, 3, 3, 20000);
            using (DaftarMoeenReportForm form = new DaftarMoeenReportForm(0))
            {
                form.Show();
                Call(form, "m_btnShow_Click");
                List<string[]> rows = Get<List<string[]>>(form, "m_list");

                Assert.Equal(2, rows.Count);
                Assert.Equal(Money(50000), rows[0][5]);
                Assert.Equal(Money(150000), rows[0][7]);
                Assert.Equal(Money(20000), rows[1][4]);
                Assert.Equal("بد", rows[1][6]);
                Assert.Equal(Money(130000), rows[1][7]);
                Assert.Contains(Money(100000), Html(form, "m_webBrowser"));
            }
        }
    }
}
