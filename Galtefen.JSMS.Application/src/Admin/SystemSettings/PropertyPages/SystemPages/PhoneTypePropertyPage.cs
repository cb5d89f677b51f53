/*
 * Shows PhoneType records in an editable grid whose data source is an XPCollection, which takes
 * its session from the page's UnitOfWork through the ResolveSession handler. The grid's embedded
 * navigator is shown with its Remove button hidden, and new rows get focus.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.XtraLayout;
using DevExpress.Xpo;
using DevExpress.Xpo.Helpers;
using DevExpress.XtraTreeList;
using DevExpress.Data.Filtering;
using Galtefen.JSMS.Business.Model;
using DevExpress.XtraEditors.DXErrorProvider;
using Galtefen.JSMS.Business.Services.Framework.Services;
using DevExpress.XtraBars;
using Galtefen.JSMS.Business.Services;
using DevExpress.XtraEditors.Controls;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Settings page listing phone types in an editable grid bound to an XPCollection; rows load
    /// lazily through the page's unit of work.
    /// </summary>
    public class PhoneTypePropertyPage : BaseSystemSettingPropertyPage
    {
        #region Constructors and Fields
        public PhoneTypePropertyPage(IAppSession appSession)
            : base(appSession)
        {

            // Creates the collection, the grid and the ResolveSession hookup; none of them exist
            // before this call, so nothing may touch them earlier.
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// XPO raises this when the collection first needs a session; handing it the page's shared
        /// unit of work makes grid edits, adds and deletes land in the same transaction the page
        /// commits or discards, not a separate session.
        /// </summary>
        private void xpcDevices_ResolveSession(object sender, ResolveSessionEventArgs e) {
            // The cast throws InvalidCastException if the unit of work does not implement
            // ISessionProvider, rather than leaving the session unset.
            e.Session = (ISessionProvider)this.UnitOfWork;
        }

        #endregion

        /// <summary>
        /// Releases designer-created components (the collection and behavior manager) before the
        /// base page tears down its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is null only if InitializeComponent never created it; base.Dispose still
            // runs in every case, including when disposing is false.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
            private void InitializeComponent() {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneTypePropertyPage));
                this.xpcPhoneTypes = new DevExpress.Xpo.XPCollection(this.components);
                this.btnAddiPadPrinter = new DevExpress.XtraEditors.SimpleButton();
                this.sbDeleteDevice = new DevExpress.XtraEditors.SimpleButton();
                this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
                this.gcPhoneType = new DevExpress.XtraGrid.GridControl();
                this.gvPhoneType = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.colGid = new DevExpress.XtraGrid.Columns.GridColumn();
                this.coldescription = new DevExpress.XtraGrid.Columns.GridColumn();
                ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.xpcPhoneTypes)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gcPhoneType)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gvPhoneType)).BeginInit();
                this.SuspendLayout();
                // 
                // xpcPhoneTypes
                // 
                this.xpcPhoneTypes.ObjectType = typeof(Galtefen.JSMS.Business.Model.PhoneType);
                ((DevExpress.Xpo.XPBaseCollection)(this.xpcPhoneTypes)).ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpcDevices_ResolveSession);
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
                // gcPhoneType
                // 
                this.gcPhoneType.DataSource = this.xpcPhoneTypes;
                resources.ApplyResources(this.gcPhoneType, "gcPhoneType");
                this.gcPhoneType.EmbeddedNavigator.Buttons.Remove.Visible = false;
                this.gcPhoneType.MainView = this.gvPhoneType;
                this.gcPhoneType.Name = "gcPhoneType";
                this.gcPhoneType.ShowOnlyPredefinedDetails = true;
                this.gcPhoneType.UseEmbeddedNavigator = true;
                this.gcPhoneType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPhoneType});
                // 
                // gvPhoneType
                // 
                this.gvPhoneType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGid,
            this.coldescription});
                this.gvPhoneType.GridControl = this.gcPhoneType;
                this.gvPhoneType.Name = "gvPhoneType";
                this.gvPhoneType.OptionsNavigation.AutoFocusNewRow = true;
                this.gvPhoneType.OptionsView.ShowGroupPanel = false;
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
                // PhoneTypePropertyPage
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.gcPhoneType);
                this.Controls.Add(this.btnAddiPadPrinter);
                this.Controls.Add(this.sbDeleteDevice);
                this.Name = "PhoneTypePropertyPage";
                this.Controls.SetChildIndex(this.panelControl2, 0);
                this.Controls.SetChildIndex(this.sbDeleteDevice, 0);
                this.Controls.SetChildIndex(this.btnAddiPadPrinter, 0);
                this.Controls.SetChildIndex(this.gcPhoneType, 0);
                ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.xpcPhoneTypes)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gcPhoneType)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gvPhoneType)).EndInit();
                this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns xpcPhoneTypes and behaviorManager1, since both are constructed with it; the grid
        /// and buttons are disposed through the Controls collection instead.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Populated only after ResolveSession supplies a session; reading it earlier has nothing
        /// to load from.
        /// </summary>
        private DevExpress.Xpo.XPCollection xpcPhoneTypes;
        private DevExpress.XtraEditors.SimpleButton btnAddiPadPrinter;
        private DevExpress.XtraEditors.SimpleButton sbDeleteDevice;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraGrid.GridControl gcPhoneType;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPhoneType;
        private DevExpress.XtraGrid.Columns.GridColumn colGid;
        /// <summary>
        /// FieldName must match a PhoneType member exactly as spelled, including the lowercase d,
        /// or the column binds to nothing.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn coldescription;
    }
}
