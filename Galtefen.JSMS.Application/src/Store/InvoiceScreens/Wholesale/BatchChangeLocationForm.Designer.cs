namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Wholesale
{
    partial class BatchChangeLocationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchChangeLocationForm));
            this.xpcLocations = new DevExpress.Xpo.XPCollection(this.components);
            this.leTaxRate = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnShipCarrierApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnShipCarrierCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xpcLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leTaxRate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xpcLocations
            // 
            this.xpcLocations.BindingBehavior = DevExpress.Xpo.CollectionBindingBehavior.AllowNone;
            this.xpcLocations.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductLocation);
            this.xpcLocations.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.xpcLocations_ListChanged);
            this.xpcLocations.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpcLocations_ResolveSession);
            // 
            // leTaxRate
            // 
            resources.ApplyResources(this.leTaxRate, "leTaxRate");
            this.leTaxRate.Name = "leTaxRate";
            this.leTaxRate.Properties.AccessibleDescription = resources.GetString("leTaxRate.Properties.AccessibleDescription");
            this.leTaxRate.Properties.AccessibleName = resources.GetString("leTaxRate.Properties.AccessibleName");
            this.leTaxRate.Properties.AutoHeight = ((bool)(resources.GetObject("leTaxRate.Properties.AutoHeight")));
            this.leTaxRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leTaxRate.Properties.Buttons"))))});
            this.leTaxRate.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leTaxRate.Properties.Columns"), resources.GetString("leTaxRate.Properties.Columns1"))});
            this.leTaxRate.Properties.DataSource = this.xpcLocations;
            this.leTaxRate.Properties.DisplayMember = "description";
            this.leTaxRate.Properties.NullText = resources.GetString("leTaxRate.Properties.NullText");
            this.leTaxRate.Properties.NullValuePrompt = resources.GetString("leTaxRate.Properties.NullValuePrompt");
            this.leTaxRate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leTaxRate.Properties.NullValuePromptShowForEmptyValue")));
            this.leTaxRate.Properties.ValueMember = "This";
            this.leTaxRate.EditValueChanged += new System.EventHandler(this.leTaxRate_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnShipCarrierApply
            // 
            resources.ApplyResources(this.btnShipCarrierApply, "btnShipCarrierApply");
            this.btnShipCarrierApply.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_16;
            this.btnShipCarrierApply.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnShipCarrierApply.ImageOptions.ImageIndex")));
            this.btnShipCarrierApply.Name = "btnShipCarrierApply";
            this.btnShipCarrierApply.Click += new System.EventHandler(this.btnShipCarrierApply_Click);
            // 
            // btnShipCarrierCancel
            // 
            resources.ApplyResources(this.btnShipCarrierCancel, "btnShipCarrierCancel");
            this.btnShipCarrierCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cancel_12;
            this.btnShipCarrierCancel.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnShipCarrierCancel.ImageOptions.ImageIndex")));
            this.btnShipCarrierCancel.Name = "btnShipCarrierCancel";
            this.btnShipCarrierCancel.Click += new System.EventHandler(this.btnShipCarrierCancel_Click);
            // 
            // BatchChangeLocationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnShipCarrierApply);
            this.Controls.Add(this.btnShipCarrierCancel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.leTaxRate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchChangeLocationForm";
            ((System.ComponentModel.ISupportInitialize)(this.xpcLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leTaxRate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.Xpo.XPCollection xpcLocations;
        private DevExpress.XtraEditors.LookUpEdit leTaxRate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnShipCarrierApply;
        private DevExpress.XtraEditors.SimpleButton btnShipCarrierCancel;
    }
}
