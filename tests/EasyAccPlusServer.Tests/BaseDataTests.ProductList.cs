/*
 * Checks the product list against products saved through ProductAddForm, with Stock rows seeded by
 * SQL. It covers the quantities the list sums, the prices it shows, its search box, editing a row
 * while a search shows it, and its two stock filters. ShowProducts opens the list and returns its
 * ListView. Cell reads a cell by its column caption, so the checks do not depend on column order.
 */
using System.Linq;
using System.Windows.Forms;
using EasyAccPlusServer.Products;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The product list: what it lists of the products ProductAddForm saved, its search and its stock filters.
    public partial class BaseDataTests
    {
        private static ListView ShowProducts(out ProductListForm list)
        {
            list = new ProductListForm();
            list.Show();
            // DoEvents runs the messages queued while the form was shown before the rows are read.
            Application.DoEvents();
            return Field<ListView>(list, "Items");
        }

        private static string Cell(ListView items, ListViewItem item, string caption)
        {
            // The column is found by the start of its caption; the first caption that starts with
            // the text wins.
            return item.SubItems[items.Columns.Cast<ColumnHeader>().First(c => c.Text.StartsWith(caption)).Index].Text;
        }

        [Fact]
        public void AProductAddedThroughItsFormIsListedWithItsStockAndPricesAndFoundBySearch()
        {
            // Products get codes 1 and 2 in the order they are saved.
            SaveProduct(OpenProduct(0, "ProductListAdd.HelpProNew"), "مداد", "1000", "1500");
            SaveProduct(OpenProduct(0, "ProductListAdd.HelpProNew"), "دفتر", "5000", "7000");
            Execute("INSERT INTO Stock (ProCode, Qty1, Qty2) VALUES (1, 12, 0), (1, 3, -1)");

            ListView items = ShowProducts(out ProductListForm list);

            Assert.Equal(2, items.Items.Count);
            ListViewItem pencil = items.Items.Cast<ListViewItem>().Single(i => Cell(items, i, "نام کالا") == "مداد");
            // 14 is 12 + 0 from the first stock row plus 3 - 1 from the second: both quantity
            // columns of every stock row are added.
            Assert.Equal("14", Cell(items, pencil, "تعداد موجودی"));
            Assert.Equal("1000", Cell(items, pencil, "قیمت خرید"));
            Assert.Equal("1500", Cell(items, pencil, "قیمت فروش"));
            Assert.Equal("2", Cell(items, pencil, "کد گروه"));

            Field<ToolStripTextBox>(list, "btnFind").Text = "دفتر";
            Assert.Equal(new[] { "دفتر" }, items.Items.Cast<ListViewItem>().Select(i => Cell(items, i, "نام کالا")).ToArray());
            Assert.Equal("1", Field<ToolStripStatusLabel>(list, "stbItemCount").Text);

            // the product edited while the search shows it alone replaces its own row, not the first product's
            items.Items[0].Selected = true;
            SaveProduct(OpenProduct(2, "ProductListEdit.HelpProEdit"), "دفتر کاهی", "5000", "7000");
            Call(list, "FindNewRow", 2);
            // Clearing the search brings back both products; the names are sorted because the row
            // order is not what is checked.
            Field<ToolStripTextBox>(list, "btnFind").Text = "";
            Assert.Equal(new[] { "دفتر کاهی", "مداد" }, items.Items.Cast<ListViewItem>().Select(i => Cell(items, i, "نام کالا")).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void TheStockFiltersShowOnlyTheProductsWithNoStockOrInDeficit()
        {
            foreach (string name in new[] { "مداد", "دفتر", "خودکار" })
                SaveProduct(OpenProduct(0, "ProductListAdd.HelpProNew"), name, "0", "0");
            // Product 1 has 5 in stock, product 2 has no Stock row, and product 3 has 2 - 4 = -2.
            Execute("INSERT INTO Stock (ProCode, Qty1, Qty2) VALUES (1, 5, 0), (3, 2, -4)");
            ListView items = ShowProducts(out ProductListForm list);

            // Filter index 3 keeps only the product with no stock rows; FindList applies the
            // choice.
            Field<ToolStripComboBox>(list, "cobFilter").SelectedIndex = 3;
            Call(list, "FindList");
            Assert.Equal(new[] { "دفتر" }, items.Items.Cast<ListViewItem>().Select(i => Cell(items, i, "نام کالا")).ToArray());

            Field<ToolStripComboBox>(list, "cobFilter").SelectedIndex = 0;
            // With the first filter back at 0, index 1 of cobIncDec keeps only the product whose
            // summed stock is below zero.
            Field<ToolStripComboBox>(list, "cobIncDec").SelectedIndex = 1;
            Call(list, "FindList");
            Assert.Equal(new[] { "خودکار" }, items.Items.Cast<ListViewItem>().Select(i => Cell(items, i, "نام کالا")).ToArray());
        }
    }
}
