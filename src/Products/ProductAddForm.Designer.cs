using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using DatabaseHelper = Database.Maintenance.DatabaseHelper;

namespace EasyAccPlusServer.Products
{
    // The parts no file holds: fields, the constructor ProductListForm calls, the designer part, the sub-groups of the
    // chosen group (the second list), CategoryIdMatcher and the check of the entries before SaveBtn_Click saves them.
    // The key names the mode and the help topic ("ProductListCopy.HelpProCopy"): a copy is saved as a new product.
    public partial class ProductAddForm : LocalForm
    {
        private int editingProductId;
        private string blankCodeValue;
        private string primaryCode = "";
        private string secondaryCode = "";
        private List<CategoryItem> primaryItems = new List<CategoryItem>();
        private List<CategoryItem> supplierItems = new List<CategoryItem>();
        private List<CategoryItem> categoryItems = new List<CategoryItem>();
        private InputValidator validator;

        public ProductAddForm(int code, int catCode, string catName, string parentName, bool fromFactor, string helpKey)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            editingProductId = code;
            blankCodeValue = helpKey.Split('.')[0].Replace("ProductList", "");
            validator = new InputValidator(this);
        }

        private void OnPrimarySelected(object sender, EventArgs e)
        {
            secondaryCompletionCombo.Items.Clear();
            supplierItems.Clear();
            ValdaLor.Code.Utils.OpenConnection();
            OleDbDataReader Dr = new OleDbCommand("SELECT CatCode, CatName FROM ProCategory WHERE ParentCode=" + primaryItems[primaryCompletionCombo.SelectedIndex].Id + " ORDER BY CatName", DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
            {
                CategoryItem Item = new CategoryItem { Id = (int)Dr[0], Name = Dr[1].ToString() };
                supplierItems.Add(Item);
                secondaryCompletionCombo.Items.Add(Item);
            }
            Dr.Close();
            DatabaseHelper.MainConnection.Close();
        }

        private class CategoryIdMatcher
        {
            public int TargetId;

            public bool Matches(CategoryItem item)
            {
                return item.Id == TargetId;
            }
        }

        private class InputValidator
        {
            private readonly ProductAddForm form;

            public InputValidator(ProductAddForm form)
            {
                this.form = form;
            }

            // A name, the sub-group, the group of the product, and numbers where numbers are saved.
            public bool Validate()
            {
                string message = null;
                double number;
                if (form.codeTextBox.Text.Trim() == "")
                    message = "نام کالا را وارد کنید.";
                else if (form.categoryComboBox.SelectedIndex < 0 || form.secondaryCompletionCombo.SelectedIndex < 0)
                    message = "گروه کالا را انتخاب کنید.";
                else
                    foreach (TextBox box in new[] { form.costNumericBox, form.priceNumericBox, form.minStockNumericBox, form.maxStockNumericBox, form.reorderNumericBox, form.batchCostTextBox })
                        if (!double.TryParse(box.Text, out number))
                            message = "مقدار عددی درست وارد کنید.";
                if (message == null && form.hasBatchCheckBox.Checked && !int.TryParse(form.batchCountTextBox.Text, out _))
                    message = "تعداد بچ را درست وارد کنید.";
                if (message == null)
                    return true;
                MessageBoxFa.Show(message, "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
        }

        private TableLayoutPanel mainTable;
        private TextBox codeTextBox;
        private TextBox nameTextBox2;
        private TextBox quantityTextBox;
        private TextBox costNumericBox;
        private TextBox priceNumericBox;
        private TextBox minStockNumericBox;
        private TextBox maxStockNumericBox;
        private TextBox nameTextBox;
        private TextBox sizeTextBox;
        private TextBox brandTextBox;
        private TextBox locationTextBox;
        private TextBox reorderNumericBox;
        private CheckBox hasBatchCheckBox;
        private TextBox batchCountTextBox;
        private TextBox batchCostTextBox;
        private ComboBox categoryComboBox;
        private ComboBox primaryCompletionCombo;
        private ComboBox secondaryCompletionCombo;
        private Button saveButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            this.mainTable = new TableLayoutPanel();
            this.codeTextBox = new TextBox();
            this.nameTextBox2 = new TextBox();
            this.quantityTextBox = new TextBox();
            this.costNumericBox = new TextBox();
            this.priceNumericBox = new TextBox();
            this.minStockNumericBox = new TextBox();
            this.maxStockNumericBox = new TextBox();
            this.nameTextBox = new TextBox();
            this.sizeTextBox = new TextBox();
            this.brandTextBox = new TextBox();
            this.locationTextBox = new TextBox();
            this.reorderNumericBox = new TextBox();
            this.hasBatchCheckBox = new CheckBox();
            this.batchCountTextBox = new TextBox();
            this.batchCostTextBox = new TextBox();
            this.categoryComboBox = new ComboBox();
            this.primaryCompletionCombo = new ComboBox();
            this.secondaryCompletionCombo = new ComboBox();
            this.saveButton = new Button();
            this.cancelButton = new Button();
            this.mainTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTable: a caption and its box on each row
            // 
            this.mainTable.ColumnCount = 2;
            this.mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTable.Dock = DockStyle.Fill;
            this.mainTable.Padding = new Padding(8);
            string[] captions = { "نام کالا :", "شماره سریال :", "گروه کالا :", "گروه :", "زیر گروه :", "قیمت خرید :", "قیمت فروش :",
                "حداقل موجودی :", "حداکثر موجودی :", "شرح کالا :", "اندازه :", "حد هشدار موجودی :", "محل نگهداری :", "نقطه سفارش :",
                "", "تعداد بچ :", "قیمت بچ :", "" };
            Control[] boxes = { this.codeTextBox, this.nameTextBox2, this.categoryComboBox, this.primaryCompletionCombo, this.secondaryCompletionCombo,
                this.costNumericBox, this.priceNumericBox, this.minStockNumericBox, this.maxStockNumericBox, this.nameTextBox, this.sizeTextBox,
                this.brandTextBox, this.locationTextBox, this.reorderNumericBox, this.hasBatchCheckBox, this.batchCountTextBox, this.batchCostTextBox,
                this.quantityTextBox };
            this.mainTable.RowCount = captions.Length + 1;
            for (int i = 0; i < captions.Length; i++)
            {
                this.mainTable.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Right }, 0, i);
                boxes[i].Dock = DockStyle.Fill;
                this.mainTable.Controls.Add(boxes[i], 1, i);
            }
            // 
            // number boxes
            // 
            this.costNumericBox.Text = this.priceNumericBox.Text = this.minStockNumericBox.Text = this.maxStockNumericBox.Text = "0";
            this.reorderNumericBox.Text = this.batchCostTextBox.Text = this.quantityTextBox.Text = "0";
            // 
            // quantityTextBox: the other programs' barcode or order price, not asked in this one
            // 
            this.quantityTextBox.Visible = false;
            // 
            // combo boxes
            // 
            this.categoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.primaryCompletionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.primaryCompletionCombo.SelectedIndexChanged += new EventHandler(this.OnPrimarySelected);
            this.secondaryCompletionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // hasBatchCheckBox
            // 
            this.hasBatchCheckBox.Text = "کالای بچ دار";
            // 
            // saveButton
            // 
            this.saveButton.Text = "ذخیره";
            this.saveButton.Click += new EventHandler(this.SaveBtn_Click);
            this.mainTable.Controls.Add(this.saveButton, 0, captions.Length);
            // 
            // cancelButton
            // 
            this.cancelButton.Text = "انصراف";
            this.cancelButton.Click += new EventHandler(this.OnCancelClick);
            this.mainTable.Controls.Add(this.cancelButton, 1, captions.Length);
            // 
            // ProductAddForm
            // 
            this.AcceptButton = this.saveButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(420, 560);
            this.Controls.Add(this.mainTable);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductAddForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "کالا و خدمات";
            this.Load += new EventHandler(this.OnFormLoad);
            this.mainTable.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
