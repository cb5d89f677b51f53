namespace Galtefen.JSMS.Application
{
    partial class ReceiveOrderWizardForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiveOrderWizardForm));
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lkVendor = new DevExpress.XtraEditors.LookUpEdit();
            this.xpVendors = new DevExpress.Xpo.XPCollection(this.components);
            this.wizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbLocation = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lbPurchaseOrder = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbVendor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.gcPOs = new DevExpress.XtraGrid.GridControl();
            this.xpPOs = new DevExpress.Xpo.XPCollection(this.components);
            this.gvPOs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpoNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.wizardPage3 = new DevExpress.XtraWizard.WizardPage();
            this.lkLocation = new DevExpress.XtraEditors.LookUpEdit();
            this.xpLocation = new DevExpress.Xpo.XPCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.welcomeWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpVendors)).BeginInit();
            this.wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            this.completionWizardPage1.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPOs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpPOs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPOs)).BeginInit();
            this.wizardPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage2);
            this.wizardControl1.Controls.Add(this.wizardPage3);
            resources.ApplyResources(this.wizardControl1, "wizardControl1");
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.completionWizardPage1});
            this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl1_SelectedPageChanged);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_NextClick);
            this.wizardControl1.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_PrevClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.Controls.Add(this.labelControl5);
            this.welcomeWizardPage1.Controls.Add(this.lkVendor);
            resources.ApplyResources(this.welcomeWizardPage1, "welcomeWizardPage1");
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // lkVendor
            // 
            resources.ApplyResources(this.lkVendor, "lkVendor");
            this.lkVendor.Name = "lkVendor";
            this.lkVendor.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lkVendor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkVendor.Properties.Buttons"))))});
            this.lkVendor.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns"), resources.GetString("lkVendor.Properties.Columns1"), ((int)(resources.GetObject("lkVendor.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns3"))), resources.GetString("lkVendor.Properties.Columns4"), ((bool)(resources.GetObject("lkVendor.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns9"), resources.GetString("lkVendor.Properties.Columns10"), ((int)(resources.GetObject("lkVendor.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns12"))), resources.GetString("lkVendor.Properties.Columns13"), ((bool)(resources.GetObject("lkVendor.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns17"))))});
            this.lkVendor.Properties.DataSource = this.xpVendors;
            this.lkVendor.Properties.DisplayMember = "name";
            this.lkVendor.Properties.NullText = resources.GetString("lkVendor.Properties.NullText");
            this.lkVendor.Properties.ValueMember = "id";
            // 
            // xpVendors
            // 
            this.xpVendors.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductVendor);
            this.xpVendors.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[name]", DevExpress.Xpo.DB.SortingDirection.Ascending)});
            this.xpVendors.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpVendors_ResolveSession);
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.radioGroup1);
            resources.ApplyResources(this.wizardPage1, "wizardPage1");
            this.wizardPage1.Name = "wizardPage1";
            // 
            // radioGroup1
            // 
            resources.ApplyResources(this.radioGroup1, "radioGroup1");
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup1.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup1.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioGroup1.Properties.Items"))), resources.GetString("radioGroup1.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioGroup1.Properties.Items2"))), resources.GetString("radioGroup1.Properties.Items3"))});
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Controls.Add(this.labelControl3);
            this.completionWizardPage1.Controls.Add(this.lbLocation);
            this.completionWizardPage1.Controls.Add(this.labelControl6);
            this.completionWizardPage1.Controls.Add(this.lbPurchaseOrder);
            this.completionWizardPage1.Controls.Add(this.labelControl4);
            this.completionWizardPage1.Controls.Add(this.lbVendor);
            this.completionWizardPage1.Controls.Add(this.labelControl2);
            resources.ApplyResources(this.completionWizardPage1, "completionWizardPage1");
            this.completionWizardPage1.Name = "completionWizardPage1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lbLocation
            // 
            resources.ApplyResources(this.lbLocation, "lbLocation");
            this.lbLocation.Name = "lbLocation";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // lbPurchaseOrder
            // 
            resources.ApplyResources(this.lbPurchaseOrder, "lbPurchaseOrder");
            this.lbPurchaseOrder.Name = "lbPurchaseOrder";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // lbVendor
            // 
            resources.ApplyResources(this.lbVendor, "lbVendor");
            this.lbVendor.Name = "lbVendor";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.gcPOs);
            resources.ApplyResources(this.wizardPage2, "wizardPage2");
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPage2_PageValidating);
            // 
            // gcPOs
            // 
            this.gcPOs.DataSource = this.xpPOs;
            resources.ApplyResources(this.gcPOs, "gcPOs");
            this.gcPOs.MainView = this.gvPOs;
            this.gcPOs.Name = "gcPOs";
            this.gcPOs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPOs});
            this.gcPOs.Click += new System.EventHandler(this.gcPOs_Click);
            // 
            // xpPOs
            // 
            this.xpPOs.CriteriaString = "[isSubmitted] = True";
            this.xpPOs.ObjectType = typeof(Galtefen.JSMS.Business.Model.PurchaseOrder);
            this.xpPOs.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[id]", DevExpress.Xpo.DB.SortingDirection.Descending)});
            this.xpPOs.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpVendors_ResolveSession);
            // 
            // gvPOs
            // 
            this.gvPOs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid,
            this.colname,
            this.colpoNumber});
            this.gvPOs.GridControl = this.gcPOs;
            this.gvPOs.Name = "gvPOs";
            this.gvPOs.OptionsBehavior.Editable = false;
            this.gvPOs.OptionsDetail.EnableMasterViewMode = false;
            this.gvPOs.OptionsView.ShowAutoFilterRow = true;
            this.gvPOs.OptionsView.ShowGroupPanel = false;
            // 
            // colid
            // 
            this.colid.FieldName = "id";
            this.colid.Name = "colid";
            // 
            // colname
            // 
            resources.ApplyResources(this.colname, "colname");
            this.colname.FieldName = "name";
            this.colname.Name = "colname";
            // 
            // colpoNumber
            // 
            resources.ApplyResources(this.colpoNumber, "colpoNumber");
            this.colpoNumber.FieldName = "poNumber";
            this.colpoNumber.Name = "colpoNumber";
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this.lkLocation);
            this.wizardPage3.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.wizardPage3, "wizardPage3");
            this.wizardPage3.Name = "wizardPage3";
            // 
            // lkLocation
            // 
            resources.ApplyResources(this.lkLocation, "lkLocation");
            this.lkLocation.Name = "lkLocation";
            this.lkLocation.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lkLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkLocation.Properties.Buttons"))))});
            this.lkLocation.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns"), resources.GetString("lkLocation.Properties.Columns1"), ((int)(resources.GetObject("lkLocation.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns3"))), resources.GetString("lkLocation.Properties.Columns4"), ((bool)(resources.GetObject("lkLocation.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns9"), resources.GetString("lkLocation.Properties.Columns10"), ((int)(resources.GetObject("lkLocation.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns12"))), resources.GetString("lkLocation.Properties.Columns13"), ((bool)(resources.GetObject("lkLocation.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns18"), resources.GetString("lkLocation.Properties.Columns19"), ((int)(resources.GetObject("lkLocation.Properties.Columns20"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns21"))), resources.GetString("lkLocation.Properties.Columns22"), ((bool)(resources.GetObject("lkLocation.Properties.Columns23"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns24"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns25"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns26"))))});
            this.lkLocation.Properties.DataSource = this.xpLocation;
            this.lkLocation.Properties.DisplayMember = "description";
            this.lkLocation.Properties.NullText = resources.GetString("lkLocation.Properties.NullText");
            this.lkLocation.Properties.ValueMember = "id";
            // 
            // xpLocation
            // 
            this.xpLocation.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductLocation);
            this.xpLocation.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[sortOrder]", DevExpress.Xpo.DB.SortingDirection.Ascending)});
            this.xpLocation.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpVendors_ResolveSession);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ReceiveOrderWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizardControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ReceiveOrderWizardForm.IconOptions.Icon")));
            this.Name = "ReceiveOrderWizardForm";
            this.Load += new System.EventHandler(this.ReceiveOrderWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.welcomeWizardPage1.ResumeLayout(false);
            this.welcomeWizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpVendors)).EndInit();
            this.wizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            this.completionWizardPage1.ResumeLayout(false);
            this.completionWizardPage1.PerformLayout();
            this.wizardPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPOs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpPOs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPOs)).EndInit();
            this.wizardPage3.ResumeLayout(false);
            this.wizardPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpLocation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraEditors.LookUpEdit lkVendor;
        private DevExpress.Xpo.XPCollection xpVendors;
        private DevExpress.XtraWizard.WizardPage wizardPage2;
        private DevExpress.Xpo.XPCollection xpLocation;
        private DevExpress.XtraEditors.LabelControl lbLocation;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lbPurchaseOrder;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lbVendor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.Xpo.XPCollection xpPOs;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraGrid.GridControl gcPOs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPOs;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn colname;
        private DevExpress.XtraGrid.Columns.GridColumn colpoNumber;
        private DevExpress.XtraWizard.WizardPage wizardPage3;
        private DevExpress.XtraEditors.LookUpEdit lkLocation;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}
