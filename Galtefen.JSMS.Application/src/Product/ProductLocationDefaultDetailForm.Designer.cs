namespace Galtefen.JSMS.Application.Product
{
    partial class ProductLocationDefaultDetailForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductLocationDefaultDetailForm));
            this.cmbType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.xpcDefaults = new DevExpress.Xpo.XPCollection(this.components);
            this.lkVendor = new DevExpress.XtraEditors.LookUpEdit();
            this.xpVendors = new DevExpress.Xpo.XPCollection(this.components);
            this.lkLocation = new DevExpress.XtraEditors.LookUpEdit();
            this.xpLocations = new DevExpress.Xpo.XPCollection(this.components);
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcDefaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpVendors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpLocations)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcDefaults, "BindableType", true));
            this.cmbType.Name = "cmbType";
            this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbType.Properties.Buttons"))))});
            this.cmbType.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cmbType.Properties.GlyphAlignment")));
            this.cmbType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items"), resources.GetObject("cmbType.Properties.Items1"), ((int)(resources.GetObject("cmbType.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items3"), resources.GetObject("cmbType.Properties.Items4"), ((int)(resources.GetObject("cmbType.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items6"), resources.GetObject("cmbType.Properties.Items7"), ((int)(resources.GetObject("cmbType.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items9"), resources.GetObject("cmbType.Properties.Items10"), ((int)(resources.GetObject("cmbType.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items12"), resources.GetObject("cmbType.Properties.Items13"), ((int)(resources.GetObject("cmbType.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items15"), resources.GetObject("cmbType.Properties.Items16"), ((int)(resources.GetObject("cmbType.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbType.Properties.Items18"), resources.GetObject("cmbType.Properties.Items19"), ((int)(resources.GetObject("cmbType.Properties.Items20"))))});
            // 
            // xpcDefaults
            // 
            this.xpcDefaults.LoadingEnabled = false;
            this.xpcDefaults.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductLocationDefault);
            this.xpcDefaults.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpVendors_ResolveSession);
            // 
            // lkVendor
            // 
            resources.ApplyResources(this.lkVendor, "lkVendor");
            this.lkVendor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcDefaults, "vendor!", true));
            this.lkVendor.Name = "lkVendor";
            this.lkVendor.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lkVendor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkVendor.Properties.Buttons"))))});
            this.lkVendor.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns"), resources.GetString("lkVendor.Properties.Columns1"), ((int)(resources.GetObject("lkVendor.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns3"))), resources.GetString("lkVendor.Properties.Columns4"), ((bool)(resources.GetObject("lkVendor.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns8"))))});
            this.lkVendor.Properties.DataSource = this.xpVendors;
            this.lkVendor.Properties.DisplayMember = "name";
            this.lkVendor.Properties.NullText = resources.GetString("lkVendor.Properties.NullText");
            this.lkVendor.Properties.ValueMember = "This";
            // 
            // xpVendors
            // 
            this.xpVendors.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductVendor);
            this.xpVendors.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpVendors_ResolveSession);
            // 
            // lkLocation
            // 
            resources.ApplyResources(this.lkLocation, "lkLocation");
            this.lkLocation.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcDefaults, "location!", true));
            this.lkLocation.Name = "lkLocation";
            this.lkLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkLocation.Properties.Buttons"))))});
            this.lkLocation.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns"), resources.GetString("lkLocation.Properties.Columns1"), ((int)(resources.GetObject("lkLocation.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns3"))), resources.GetString("lkLocation.Properties.Columns4"), ((bool)(resources.GetObject("lkLocation.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns8")))),
                        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns9"), resources.GetString("lkLocation.Properties.Columns10"), ((int)(resources.GetObject("lkLocation.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns12"))), resources.GetString("lkLocation.Properties.Columns13"), ((bool)(resources.GetObject("lkLocation.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns17"))))});
            this.lkLocation.Properties.DataSource = this.xpLocations;
            this.lkLocation.Properties.DisplayMember = "description";
            this.lkLocation.Properties.NullText = resources.GetString("lkLocation.Properties.NullText");
            this.lkLocation.Properties.ValueMember = "This";
            // 
            // xpLocations
            // 
            this.xpLocations.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductLocation);
            this.xpLocations.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpVendors_ResolveSession);
            // 
            // sbSave
            // 
            resources.ApplyResources(this.sbSave, "sbSave");
            this.sbSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbSave.ImageOptions.Image")));
            this.sbSave.Name = "sbSave";
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ProductLocationDefaultDetailForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.sbSave);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lkVendor);
            this.Controls.Add(this.lkLocation);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ProductLocationDefaultDetailForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductLocationDefaultDetailForm";
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcDefaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpVendors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpLocations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private DevExpress.Xpo.XPCollection xpLocations;
        private DevExpress.XtraEditors.LookUpEdit lkLocation;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbType;
        private DevExpress.XtraEditors.LookUpEdit lkVendor;
        private DevExpress.Xpo.XPCollection xpVendors;
        private DevExpress.Xpo.XPCollection xpcDefaults;
        private DevExpress.XtraEditors.SimpleButton sbSave;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
