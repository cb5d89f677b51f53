namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    public class InvoiceReturnTypePropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.Xpo.XPCollection xpcReturnTenderTypes;
        private DevExpress.XtraEditors.SimpleButton btnAddiPadPrinter;
        private DevExpress.XtraEditors.SimpleButton sbDeleteDevice;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraGrid.GridControl gcReturnType;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReturnType;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn coldescription;
        private DevExpress.XtraGrid.Columns.GridColumn colactive;
        private DevExpress.XtraGrid.Columns.GridColumn colSortOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;

        public InvoiceReturnTypePropertyPage(Business.Services.Framework.Services.Security.IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            xpcReturnTenderTypes.DeleteObjectOnRemove = true;
            btnAddiPadPrinter.Click += (s, e) => gvReturnType.AddNewRow();
            sbDeleteDevice.Click += (s, e) => gvReturnType.DeleteSelectedRows();
        }

        private void xpcDevices_ResolveSession(object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            e.Session = (DevExpress.Xpo.Helpers.ISessionProvider)UnitOfWork;
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceReturnTypePropertyPage));
            this.xpcReturnTenderTypes = new DevExpress.Xpo.XPCollection(this.components);
            this.btnAddiPadPrinter = new DevExpress.XtraEditors.SimpleButton();
            this.sbDeleteDevice = new DevExpress.XtraEditors.SimpleButton();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.gcReturnType = new DevExpress.XtraGrid.GridControl();
            this.gvReturnType = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colactive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSortOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcReturnTenderTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcReturnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReturnType)).BeginInit();
            this.SuspendLayout();
            // 
            // xpcReturnTenderTypes
            // 
            this.xpcReturnTenderTypes.ObjectType = typeof(Business.Model.ReturnType);
            this.xpcReturnTenderTypes.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpcDevices_ResolveSession);
            // 
            // btnAddiPadPrinter
            // 
            resources.ApplyResources(this.btnAddiPadPrinter, "btnAddiPadPrinter");
            this.btnAddiPadPrinter.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Add_24;
            this.btnAddiPadPrinter.Name = "btnAddiPadPrinter";
            // 
            // sbDeleteDevice
            // 
            resources.ApplyResources(this.sbDeleteDevice, "sbDeleteDevice");
            this.sbDeleteDevice.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.remove_1;
            this.sbDeleteDevice.Name = "sbDeleteDevice";
            // 
            // gcReturnType
            // 
            this.gcReturnType.DataSource = this.xpcReturnTenderTypes;
            resources.ApplyResources(this.gcReturnType, "gcReturnType");
            this.gcReturnType.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcReturnType.MainView = this.gvReturnType;
            this.gcReturnType.Name = "gcReturnType";
            this.gcReturnType.ShowOnlyPredefinedDetails = true;
            this.gcReturnType.UseEmbeddedNavigator = true;
            this.gcReturnType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReturnType});
            // 
            // gvReturnType
            // 
            this.gvReturnType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid,
            this.coldescription,
            this.colactive,
            this.colSortOrder,
            this.colCode});
            this.gvReturnType.GridControl = this.gcReturnType;
            this.gvReturnType.Name = "gvReturnType";
            this.gvReturnType.OptionsNavigation.AutoFocusNewRow = true;
            this.gvReturnType.OptionsView.ShowGroupPanel = false;
            // 
            // colid
            // 
            resources.ApplyResources(this.colid, "colid");
            this.colid.FieldName = "id";
            this.colid.Name = "colid";
            this.colid.OptionsColumn.AllowEdit = false;
            // 
            // coldescription
            // 
            resources.ApplyResources(this.coldescription, "coldescription");
            this.coldescription.FieldName = "Description";
            this.coldescription.Name = "coldescription";
            // 
            // colactive
            // 
            resources.ApplyResources(this.colactive, "colactive");
            this.colactive.FieldName = "Active";
            this.colactive.Name = "colactive";
            // 
            // colSortOrder
            // 
            resources.ApplyResources(this.colSortOrder, "colSortOrder");
            this.colSortOrder.FieldName = "SortOrder";
            this.colSortOrder.Name = "colSortOrder";
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcReturnType);
            this.Controls.Add(this.btnAddiPadPrinter);
            this.Controls.Add(this.sbDeleteDevice);
            this.Name = "InvoiceReturnTypePropertyPage";
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.sbDeleteDevice, 0);
            this.Controls.SetChildIndex(this.btnAddiPadPrinter, 0);
            this.Controls.SetChildIndex(this.gcReturnType, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcReturnTenderTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcReturnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReturnType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
