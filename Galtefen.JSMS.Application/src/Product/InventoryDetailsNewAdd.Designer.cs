namespace Galtefen.JSMS.Application.Product
{
    partial class InventoryDetailsNewAdd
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
            if (disposing && components != null)
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryDetailsNewAdd));
            this.BaseFormConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.lkVendor = new DevExpress.XtraEditors.LookUpEdit();
            this.bsViewModel = new System.Windows.Forms.BindingSource(this.components);
            this.xpVendors = new DevExpress.Xpo.XPCollection(this.components);
            this.cmbTaskType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lkSalesAssociate = new DevExpress.XtraEditors.LookUpEdit();
            this.xpUsers = new DevExpress.Xpo.XPCollection(this.components);
            this.lkLocations = new DevExpress.XtraEditors.LookUpEdit();
            this.xpProductLocation = new DevExpress.Xpo.XPCollection(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInventoryTaskType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVendor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BaseFormConvertedLayout)).BeginInit();
            this.BaseFormConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsViewModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpVendors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTaskType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkSalesAssociate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpProductLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInventoryTaskType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVendor)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseFormConvertedLayout
            // 
            this.BaseFormConvertedLayout.Controls.Add(this.lkVendor);
            this.BaseFormConvertedLayout.Controls.Add(this.cmbTaskType);
            this.BaseFormConvertedLayout.Controls.Add(this.lkSalesAssociate);
            this.BaseFormConvertedLayout.Controls.Add(this.lkLocations);
            this.BaseFormConvertedLayout.Controls.Add(this.simpleButton1);
            resources.ApplyResources(this.BaseFormConvertedLayout, "BaseFormConvertedLayout");
            this.BaseFormConvertedLayout.Name = "BaseFormConvertedLayout";
            this.BaseFormConvertedLayout.Root = this.layoutControlGroup1;
            // 
            // lkVendor
            // 
            this.lkVendor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsViewModel, "Vendor", true));
            resources.ApplyResources(this.lkVendor, "lkVendor");
            this.lkVendor.Name = "lkVendor";
            this.lkVendor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkVendor.Properties.Buttons"))))});
            this.lkVendor.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns"), resources.GetString("lkVendor.Properties.Columns1"), ((int)(resources.GetObject("lkVendor.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns3"))), resources.GetString("lkVendor.Properties.Columns4"), ((bool)(resources.GetObject("lkVendor.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns8"))))});
            this.lkVendor.Properties.DataSource = this.xpVendors;
            this.lkVendor.Properties.DisplayMember = "name";
            this.lkVendor.Properties.NullText = resources.GetString("lkVendor.Properties.NullText");
            this.lkVendor.StyleController = this.BaseFormConvertedLayout;
            // 
            // bsViewModel
            // 
            this.bsViewModel.AllowNew = false;
            this.bsViewModel.DataSource = typeof(Galtefen.JSMS.Application.Inventory.InventoryRun.InventoryTaskDetailsNewAddViewModel);
            // 
            // xpVendors
            // 
            this.xpVendors.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductVendor);
            this.xpVendors.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
            // 
            // cmbTaskType
            // 
            this.cmbTaskType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsViewModel, "TaskTypeId", true));
            resources.ApplyResources(this.cmbTaskType, "cmbTaskType");
            this.cmbTaskType.Name = "cmbTaskType";
            this.cmbTaskType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbTaskType.Properties.Buttons"))))});
            this.cmbTaskType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbTaskType.Properties.Items"), resources.GetObject("cmbTaskType.Properties.Items1"), ((int)(resources.GetObject("cmbTaskType.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbTaskType.Properties.Items3"), resources.GetObject("cmbTaskType.Properties.Items4"), ((int)(resources.GetObject("cmbTaskType.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbTaskType.Properties.Items6"), resources.GetObject("cmbTaskType.Properties.Items7"), ((int)(resources.GetObject("cmbTaskType.Properties.Items8"))))});
            this.cmbTaskType.StyleController = this.BaseFormConvertedLayout;
            // 
            // lkSalesAssociate
            // 
            this.lkSalesAssociate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsViewModel, "SalesAssociate", true));
            resources.ApplyResources(this.lkSalesAssociate, "lkSalesAssociate");
            this.lkSalesAssociate.Name = "lkSalesAssociate";
            this.lkSalesAssociate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkSalesAssociate.Properties.Buttons"))))});
            this.lkSalesAssociate.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkSalesAssociate.Properties.Columns"), resources.GetString("lkSalesAssociate.Properties.Columns1"), ((int)(resources.GetObject("lkSalesAssociate.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkSalesAssociate.Properties.Columns3"))), resources.GetString("lkSalesAssociate.Properties.Columns4"), ((bool)(resources.GetObject("lkSalesAssociate.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkSalesAssociate.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkSalesAssociate.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkSalesAssociate.Properties.Columns8"))))});
            this.lkSalesAssociate.Properties.DataSource = this.xpUsers;
            this.lkSalesAssociate.Properties.DisplayMember = "Name";
            this.lkSalesAssociate.Properties.NullText = resources.GetString("lkSalesAssociate.Properties.NullText");
            this.lkSalesAssociate.StyleController = this.BaseFormConvertedLayout;
            // 
            // xpUsers
            // 
            this.xpUsers.CriteriaString = "[InActive] <> True And [IsHidden] <> True";
            this.xpUsers.ObjectType = typeof(Galtefen.JSMS.Business.Model.Admin.Security.User);
            this.xpUsers.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
            // 
            // lkLocations
            // 
            this.lkLocations.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsViewModel, "Location", true));
            resources.ApplyResources(this.lkLocations, "lkLocations");
            this.lkLocations.Name = "lkLocations";
            this.lkLocations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkLocations.Properties.Buttons"))))});
            this.lkLocations.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns"), resources.GetString("lkLocations.Properties.Columns1"), ((int)(resources.GetObject("lkLocations.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns3"))), resources.GetString("lkLocations.Properties.Columns4"), ((bool)(resources.GetObject("lkLocations.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns9"), resources.GetString("lkLocations.Properties.Columns10"), ((int)(resources.GetObject("lkLocations.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns12"))), resources.GetString("lkLocations.Properties.Columns13"), ((bool)(resources.GetObject("lkLocations.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns17"))))});
            this.lkLocations.Properties.DataSource = this.xpProductLocation;
            this.lkLocations.Properties.DisplayMember = "description";
            this.lkLocations.Properties.NullText = resources.GetString("lkLocations.Properties.NullText");
            this.lkLocations.StyleController = this.BaseFormConvertedLayout;
            // 
            // xpProductLocation
            // 
            this.xpProductLocation.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductLocation);
            this.xpProductLocation.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_16;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.StyleController = this.BaseFormConvertedLayout;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.emptySpaceItem3,
            this.layoutControlItem1,
            this.lciInventoryTaskType,
            this.layoutControlItem4,
            this.lciVendor});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(383, 152);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton1;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(240, 96);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(92, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(123, 36);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(240, 36);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lkLocations;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(363, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciInventoryTaskType
            // 
            this.lciInventoryTaskType.Control = this.cmbTaskType;
            resources.ApplyResources(this.lciInventoryTaskType, "lciInventoryTaskType");
            this.lciInventoryTaskType.Location = new System.Drawing.Point(0, 0);
            this.lciInventoryTaskType.Name = "lciInventoryTaskType";
            this.lciInventoryTaskType.Size = new System.Drawing.Size(363, 24);
            this.lciInventoryTaskType.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lkSalesAssociate;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(363, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciVendor
            // 
            this.lciVendor.Control = this.lkVendor;
            resources.ApplyResources(this.lciVendor, "lciVendor");
            this.lciVendor.Location = new System.Drawing.Point(0, 72);
            this.lciVendor.Name = "lciVendor";
            this.lciVendor.Size = new System.Drawing.Size(363, 24);
            this.lciVendor.TextSize = new System.Drawing.Size(78, 13);
            // 
            // InventoryDetailsNewAdd
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BaseFormConvertedLayout);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("InventoryDetailsNewAdd.IconOptions.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InventoryDetailsNewAdd";
            ((System.ComponentModel.ISupportInitialize)(this.BaseFormConvertedLayout)).EndInit();
            this.BaseFormConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsViewModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpVendors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTaskType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkSalesAssociate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpProductLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInventoryTaskType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVendor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl BaseFormConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LookUpEdit lkLocations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.Xpo.XPCollection xpProductLocation;
        private DevExpress.XtraEditors.LookUpEdit lkSalesAssociate;
        private DevExpress.Xpo.XPCollection xpUsers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.LookUpEdit lkVendor;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbTaskType;
        private DevExpress.XtraLayout.LayoutControlItem lciInventoryTaskType;
        private DevExpress.XtraLayout.LayoutControlItem lciVendor;
        private DevExpress.Xpo.XPCollection xpVendors;
        private System.Windows.Forms.BindingSource bsViewModel;
    }
}
