/*
 * Shows AddressType records in an editable DevExpress grid bound to an XPO collection. The
 * collection gets its session from the page's UnitOfWork through its ResolveSession handler, so
 * grid edits go through the base page's unit of work. InitializeComponent builds every control and
 * must run in the constructor before the page is used.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages {
    public class AddressTypePropertyPage : BaseSystemSettingPropertyPage {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the AddressType objects and is the grid's DataSource; it is loaded through the
        /// session supplied by xpcDevices_ResolveSession.
        /// </summary>
        private DevExpress.Xpo.XPCollection xpcAddressTypes;
        private DevExpress.XtraEditors.SimpleButton btnAddiPadPrinter;
        private DevExpress.XtraEditors.SimpleButton sbDeleteDevice;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        /// <summary>
        /// Uses the embedded navigator with its Remove button hidden, and the view focuses any
        /// newly added row.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcAddressType;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAddressType;
        private DevExpress.XtraGrid.Columns.GridColumn colGid;
        private DevExpress.XtraGrid.Columns.GridColumn coldescription;

        public AddressTypePropertyPage(IAppSession appSession) : base(appSession) {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to xpcAddressTypes.ResolveSession despite its name; it hands over the inherited
        /// UnitOfWork so loaded objects share that unit of work.
        /// </summary>
        private void xpcDevices_ResolveSession(object sender, ResolveSessionEventArgs e) {
            e.Session = this.UnitOfWork;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components owns the XPCollection and BehaviorManager, which are released only on an
            // explicit Dispose(true).
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs after the page's own components are released, so the base class cleans up last.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressTypePropertyPage));
            this.xpcAddressTypes = new DevExpress.Xpo.XPCollection(this.components);
            this.btnAddiPadPrinter = new DevExpress.XtraEditors.SimpleButton();
            this.sbDeleteDevice = new DevExpress.XtraEditors.SimpleButton();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.gcAddressType = new DevExpress.XtraGrid.GridControl();
            this.gvAddressType = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldescription = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcAddressTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAddressType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAddressType)).BeginInit();
            this.SuspendLayout();
            // 
            // xpcAddressTypes
            // 
            this.xpcAddressTypes.ObjectType = typeof(Galtefen.JSMS.Business.Model.AddressType);
            this.xpcAddressTypes.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpcDevices_ResolveSession);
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
            // gcAddressType
            // 
            this.gcAddressType.DataSource = this.xpcAddressTypes;
            resources.ApplyResources(this.gcAddressType, "gcAddressType");
            this.gcAddressType.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcAddressType.MainView = this.gvAddressType;
            this.gcAddressType.Name = "gcAddressType";
            this.gcAddressType.ShowOnlyPredefinedDetails = true;
            this.gcAddressType.UseEmbeddedNavigator = true;
            this.gcAddressType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAddressType});
            // 
            // gvAddressType
            // 
            this.gvAddressType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGid,
            this.coldescription});
            this.gvAddressType.GridControl = this.gcAddressType;
            this.gvAddressType.Name = "gvAddressType";
            this.gvAddressType.OptionsNavigation.AutoFocusNewRow = true;
            this.gvAddressType.OptionsView.ShowGroupPanel = false;
            // 
            // colGid
            // 
            this.colGid.FieldName = "Gid";
            this.colGid.Name = "colGid";
            // 
            // coldescription
            // 
            resources.ApplyResources(this.coldescription, "coldescription");
            this.coldescription.FieldName = "description";
            this.coldescription.Name = "coldescription";
            // 
            // AddressTypePropertyPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcAddressType);
            this.Controls.Add(this.btnAddiPadPrinter);
            this.Controls.Add(this.sbDeleteDevice);
            this.Name = "AddressTypePropertyPage";
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.sbDeleteDevice, 0);
            this.Controls.SetChildIndex(this.btnAddiPadPrinter, 0);
            this.Controls.SetChildIndex(this.gcAddressType, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcAddressTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAddressType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAddressType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion






    }
}
