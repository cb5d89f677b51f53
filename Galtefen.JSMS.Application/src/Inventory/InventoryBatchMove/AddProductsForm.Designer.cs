namespace Galtefen.JSMS.Application.Inventory.InventoryBatchMove
{
    partial class AddProductsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProductsForm));
            this.leBook = new DevExpress.XtraEditors.LookUpEdit();
            this.xpCollectionBooks = new DevExpress.Xpo.XPCollection(this.components);
            this.leSheet = new DevExpress.XtraEditors.LookUpEdit();
            this.xpCollectionSheets = new DevExpress.Xpo.XPCollection(this.components);
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.Book = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.leBook.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leSheet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionSheets)).BeginInit();
            this.SuspendLayout();
            // 
            // leBook
            // 
            resources.ApplyResources(this.leBook, "leBook");
            this.leBook.Name = "leBook";
            this.leBook.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leBook.Properties.Buttons"))))});
            this.leBook.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leBook.Properties.Columns"), resources.GetString("leBook.Properties.Columns1"))});
            this.leBook.Properties.DataSource = this.xpCollectionBooks;
            this.leBook.Properties.DisplayMember = "description";
            this.leBook.Properties.NullText = resources.GetString("leBook.Properties.NullText");
            this.leBook.Properties.NullValuePrompt = resources.GetString("leBook.Properties.NullValuePrompt");
            this.leBook.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leBook.Properties.NullValuePromptShowForEmptyValue")));
            this.leBook.Properties.ValueMember = "This";
            this.leBook.EditValueChanged += new System.EventHandler(this.leBook_EditValueChanged);
            // 
            // xpCollectionBooks
            // 
            this.xpCollectionBooks.LoadingEnabled = false;
            this.xpCollectionBooks.ObjectType = typeof(Galtefen.JSMS.Business.Model.Book);
            // 
            // leSheet
            // 
            resources.ApplyResources(this.leSheet, "leSheet");
            this.leSheet.Name = "leSheet";
            this.leSheet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leSheet.Properties.Buttons"))))});
            this.leSheet.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leSheet.Properties.Columns"), resources.GetString("leSheet.Properties.Columns1"), ((int)(resources.GetObject("leSheet.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leSheet.Properties.Columns3"))), resources.GetString("leSheet.Properties.Columns4"), ((bool)(resources.GetObject("leSheet.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leSheet.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leSheet.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("leSheet.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leSheet.Properties.Columns9"), resources.GetString("leSheet.Properties.Columns10"), ((int)(resources.GetObject("leSheet.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leSheet.Properties.Columns12"))), resources.GetString("leSheet.Properties.Columns13"), ((bool)(resources.GetObject("leSheet.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leSheet.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leSheet.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("leSheet.Properties.Columns17"))))});
            this.leSheet.Properties.DataSource = this.xpCollectionSheets;
            this.leSheet.Properties.DisplayMember = "description";
            this.leSheet.Properties.NullText = resources.GetString("leSheet.Properties.NullText");
            this.leSheet.Properties.NullValuePrompt = resources.GetString("leSheet.Properties.NullValuePrompt");
            this.leSheet.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leSheet.Properties.NullValuePromptShowForEmptyValue")));
            this.leSheet.Properties.ValueMember = "This";
            this.leSheet.EditValueChanged += new System.EventHandler(this.leSheet_EditValueChanged);
            // 
            // xpCollectionSheets
            // 
            this.xpCollectionSheets.LoadingEnabled = false;
            this.xpCollectionSheets.ObjectType = typeof(Galtefen.JSMS.Business.Model.Sheet);
            // 
            // sbAdd
            // 
            resources.ApplyResources(this.sbAdd, "sbAdd");
            this.sbAdd.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_16;
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // Book
            // 
            resources.ApplyResources(this.Book, "Book");
            this.Book.Name = "Book";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // AddProductsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.Book);
            this.Controls.Add(this.sbAdd);
            this.Controls.Add(this.leSheet);
            this.Controls.Add(this.leBook);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddProductsForm";
            ((System.ComponentModel.ISupportInitialize)(this.leBook.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leSheet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionSheets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LookUpEdit leBook;
        private DevExpress.XtraEditors.LookUpEdit leSheet;
        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraEditors.LabelControl Book;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Xpo.XPCollection xpCollectionBooks;
        private DevExpress.Xpo.XPCollection xpCollectionSheets;
    }
}
