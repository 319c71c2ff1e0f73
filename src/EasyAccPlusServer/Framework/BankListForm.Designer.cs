namespace EasyAccPlusServer.Framework
{
    partial class BankListForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankListForm));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.ts4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts10 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbPublic = new System.Windows.Forms.ToolStripButton();
            this.tsbRemarks = new System.Windows.Forms.ToolStripButton();
            this.tsbDaftar = new System.Windows.Forms.ToolStripButton();
            this.lstLV = new System.Windows.Forms.ListView();
            this.colIcon = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colRemain = new System.Windows.Forms.ColumnHeader();
            this.colBalance = new System.Windows.Forms.ColumnHeader();
            this.colFullName = new System.Windows.Forms.ColumnHeader();
            this.colShortName = new System.Windows.Forms.ColumnHeader();
            this.colBranch = new System.Windows.Forms.ColumnHeader();
            this.colInfo = new System.Windows.Forms.ColumnHeader();
            this.imgLst = new System.Windows.Forms.ImageList(this.components);
            this.tsSearch = new System.Windows.Forms.ToolStrip();
            this.ts12 = new System.Windows.Forms.ToolStripLabel();
            this.ts11 = new System.Windows.Forms.ToolStripTextBox();
            this.ts17 = new System.Windows.Forms.ToolStripButton();
            this.tsbHideShow = new System.Windows.Forms.ToolStripButton();
            this.tsbFit = new System.Windows.Forms.ToolStripButton();
            this.tsbInfo = new System.Windows.Forms.ToolStripButton();
            this.statusStrip.SuspendLayout();
            this.ts.SuspendLayout();
            this.tsSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts4,
            this.ts5,
            this.ts9,
            this.ts10});
            this.statusStrip.Location = new System.Drawing.Point(4, 357);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1098, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip";
            // 
            // ts4
            // 
            this.ts4.Name = "ts4";
            this.ts4.Size = new System.Drawing.Size(77, 17);
            this.ts4.Text = "تعداد حساب ها :";
            // 
            // ts5
            // 
            this.ts5.Name = "ts5";
            this.ts5.Size = new System.Drawing.Size(0, 17);
            // 
            // ts9
            // 
            this.ts9.Name = "ts9";
            this.ts9.Size = new System.Drawing.Size(12, 17);
            this.ts9.Text = "|";
            // 
            // ts10
            // 
            this.ts10.Name = "ts10";
            this.ts10.Size = new System.Drawing.Size(52, 17);
            this.ts10.Text = "جمع مانده";
            // 
            // ts
            // 
            this.ts.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ts.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbEdit,
            this.tsbDelete,
            this.tsbPublic,
            this.tsbRemarks,
            this.tsbDaftar});
            this.ts.Location = new System.Drawing.Point(4, 0);
            this.ts.Name = "ts";
            this.ts.Size = new System.Drawing.Size(1098, 69);
            this.ts.TabIndex = 1;
            this.ts.Text = "ts";
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = global::EasyAccPlusServer.Properties.Resources.FolderAdd_48;
            this.tsbAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(52, 66);
            this.tsbAdd.Text = "جدید";
            this.tsbAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAdd.ToolTipText = "جدید (Ctrl+N)";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Enabled = false;
            this.tsbEdit.Image = global::EasyAccPlusServer.Properties.Resources.FolderEdit_48;
            this.tsbEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(52, 66);
            this.tsbEdit.Text = "ویرایش";
            this.tsbEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbEdit.ToolTipText = "ویرایش (Ctrl+E)";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Image = global::EasyAccPlusServer.Properties.Resources.FolderDelete_48;
            this.tsbDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(52, 66);
            this.tsbDelete.Text = "حذف";
            this.tsbDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDelete.ToolTipText = "حذف (Ctrl+D)";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbPublic
            // 
            this.tsbPublic.Enabled = false;
            this.tsbPublic.Image = global::EasyAccPlusServer.Properties.Resources.FolderCancel_48;
            this.tsbPublic.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPublic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPublic.Name = "tsbPublic";
            this.tsbPublic.Size = new System.Drawing.Size(82, 66);
            this.tsbPublic.Text = "عمومی کردن";
            this.tsbPublic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPublic.ToolTipText = "عمومی کردن (Ctrl+Y)";
            this.tsbPublic.Click += new System.EventHandler(this.tsbInfo_Click);
            // 
            // tsbRemarks
            // 
            this.tsbRemarks.Enabled = false;
            this.tsbRemarks.Image = global::EasyAccPlusServer.Properties.Resources.FolderStar_48;
            this.tsbRemarks.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRemarks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemarks.Name = "tsbRemarks";
            this.tsbRemarks.Size = new System.Drawing.Size(101, 66);
            this.tsbRemarks.Text = "انتخاب پیش فرض";
            this.tsbRemarks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRemarks.ToolTipText = "انتخاب پیش فرض (Ctrl+M)";
            this.tsbRemarks.Click += new System.EventHandler(this.remarkToolStripMenuItem_Click);
            // 
            // tsbDaftar
            // 
            this.tsbDaftar.Enabled = false;
            this.tsbDaftar.Image = global::EasyAccPlusServer.Properties.Resources.FolderPrint_48;
            this.tsbDaftar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDaftar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDaftar.Name = "tsbDaftar";
            this.tsbDaftar.Size = new System.Drawing.Size(60, 66);
            this.tsbDaftar.Text = "دفتر";
            this.tsbDaftar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDaftar.ToolTipText = "دفتر (Ctrl+R)";
            this.tsbDaftar.Click += new System.EventHandler(this.tsbDaftar_Click);
            // 
            // lstLV
            // 
            this.lstLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIcon,
            this.colName,
            this.colRemain,
            this.colBalance,
            this.colFullName,
            this.colShortName,
            this.colBranch,
            this.colInfo});
            this.lstLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLV.FullRowSelect = true;
            this.lstLV.GridLines = true;
            this.lstLV.HideSelection = false;
            this.lstLV.Location = new System.Drawing.Point(4, 94);
            this.lstLV.MultiSelect = false;
            this.lstLV.Name = "lstLV";
            this.lstLV.RightToLeftLayout = true;
            this.lstLV.Size = new System.Drawing.Size(1098, 263);
            this.lstLV.SmallImageList = this.imgLst;
            this.lstLV.TabIndex = 2;
            this.lstLV.UseCompatibleStateImageBehavior = false;
            this.lstLV.View = System.Windows.Forms.View.Details;
            this.lstLV.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstLV_ColumnClick);
            this.lstLV.SelectedIndexChanged += new System.EventHandler(this.lstLV_SelectedIndexChanged);
            this.lstLV.DoubleClick += new System.EventHandler(this.tsbEdit_Click);
            // 
            // colIcon
            // 
            this.colIcon.Text = "";
            this.colIcon.Width = 24;
            // 
            // colName
            // 
            this.colName.Text = "نام حساب";
            this.colName.Width = 135;
            // 
            // colRemain
            // 
            this.colRemain.Text = "مانده";
            this.colRemain.Width = 141;
            // 
            // colBalance
            // 
            this.colBalance.Text = "موجودی";
            this.colBalance.Width = 153;
            // 
            // colFullName
            // 
            this.colFullName.Text = "نام کامل";
            this.colFullName.Width = 144;
            // 
            // colShortName
            // 
            this.colShortName.Text = "نام کوتاه";
            this.colShortName.Width = 140;
            // 
            // colBranch
            // 
            this.colBranch.Text = "شعبه";
            this.colBranch.Width = 167;
            // 
            // colInfo
            // 
            this.colInfo.Text = "توضیحات";
            this.colInfo.Width = 181;
            // 
            // imgLst
            // 
            this.imgLst.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgLst.ImageSize = new System.Drawing.Size(16, 16);
            this.imgLst.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tsSearch
            // 
            this.tsSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts12,
            this.ts11,
            this.ts17,
            this.tsbHideShow,
            this.tsbFit,
            this.tsbInfo});
            this.tsSearch.Location = new System.Drawing.Point(4, 69);
            this.tsSearch.Name = "tsSearch";
            this.tsSearch.Size = new System.Drawing.Size(1098, 25);
            this.tsSearch.TabIndex = 4;
            this.tsSearch.Text = "tsSearch";
            // 
            // ts12
            // 
            this.ts12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ts12.Name = "ts12";
            this.ts12.Size = new System.Drawing.Size(49, 22);
            this.ts12.Text = "جستجو :";
            // 
            // ts11
            // 
            this.ts11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ts11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ts11.Name = "ts11";
            this.ts11.Size = new System.Drawing.Size(100, 25);
            this.ts11.TextChanged += new System.EventHandler(this.ts15_TextChanged);
            // 
            // ts17
            // 
            this.ts17.Image = global::EasyAccPlusServer.Properties.Resources.Refresh_16;
            this.ts17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts17.Name = "ts17";
            this.ts17.Size = new System.Drawing.Size(91, 22);
            this.ts17.Text = "نمایش همه";
            this.ts17.ToolTipText = "نمایش همه (F5)";
            this.ts17.Click += new System.EventHandler(this.ts17_Click);
            // 
            // tsbHideShow
            // 
            this.tsbHideShow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHideShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHideShow.Image = global::EasyAccPlusServer.Properties.Resources.up_1_16;
            this.tsbHideShow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbHideShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHideShow.Name = "tsbHideShow";
            this.tsbHideShow.Size = new System.Drawing.Size(23, 22);
            this.tsbHideShow.Click += new System.EventHandler(this.tsbHideShow_Click);
            // 
            // tsbFit
            // 
            this.tsbFit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFit.Image = global::EasyAccPlusServer.Properties.Resources.Resize_16;
            this.tsbFit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbFit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFit.Name = "tsbFit";
            this.tsbFit.Size = new System.Drawing.Size(23, 22);
            this.tsbFit.Text = "تنظیم ستونها";
            this.tsbFit.Click += new System.EventHandler(this.tsbFit_Click);
            // 
            // tsbInfo
            // 
            this.tsbInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInfo.Image = global::EasyAccPlusServer.Properties.Resources.info_16;
            this.tsbInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInfo.Name = "tsbInfo";
            this.tsbInfo.Size = new System.Drawing.Size(23, 22);
            this.tsbInfo.Text = "راهنما";
            this.tsbInfo.Click += new System.EventHandler(this.oToolStripMenuItem_Click);
            // 
            // BankListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1106, 379);
            this.Controls.Add(this.lstLV);
            this.Controls.Add(this.tsSearch);
            this.Controls.Add(this.ts);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BankListForm";
            this.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Text = "حساب های بانکی";
            this.Activated += new System.EventHandler(this.BankListForm_Activated);
            this.Load += new System.EventHandler(this.BankListForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BoF_KeyDown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            this.tsSearch.ResumeLayout(false);
            this.tsSearch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStrip ts;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ListView lstLV;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ToolStripStatusLabel ts4;
        private System.Windows.Forms.ToolStripStatusLabel ts5;
        private System.Windows.Forms.ToolStrip tsSearch;
        private System.Windows.Forms.ToolStripLabel ts12;
        private System.Windows.Forms.ToolStripTextBox ts11;
        private System.Windows.Forms.ToolStripButton ts17;
        private System.Windows.Forms.ColumnHeader colRemain;
        private System.Windows.Forms.ColumnHeader colFullName;
        private System.Windows.Forms.ColumnHeader colShortName;
        private System.Windows.Forms.ColumnHeader colBalance;
        private System.Windows.Forms.ColumnHeader colBranch;
        private System.Windows.Forms.ColumnHeader colInfo;
        private System.Windows.Forms.ToolStripStatusLabel ts9;
        private System.Windows.Forms.ToolStripStatusLabel ts10;
        private System.Windows.Forms.ToolStripButton tsbInfo;
        private System.Windows.Forms.ToolStripButton tsbRemarks;
        private System.Windows.Forms.ColumnHeader colIcon;
        private System.Windows.Forms.ImageList imgLst;
        private System.Windows.Forms.ToolStripButton tsbPublic;
        private System.Windows.Forms.ToolStripButton tsbFit;
        private System.Windows.Forms.ToolStripButton tsbHideShow;
        private System.Windows.Forms.ToolStripButton tsbDaftar;
    }
}
