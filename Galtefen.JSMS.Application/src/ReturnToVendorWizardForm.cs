/*
 * Lets the user pick a vendor and a location in a two-page wizard, then hands them to a separate
 * return form. The welcome page holds two lookups fed by XPO collections. All of those collections
 * get their session from one unit of work, which the form opens in its constructor and disposes
 * with itself. Next is blocked until both lookups hold a value. Entering the completion page
 * copies their ids into fields and their text into summary labels. Finish hides the wizard, passes
 * the stored ids and the prefill choice to the return form, shows it modally, then closes.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace Galtefen.JSMS.Application
{
    public class ReturnToVendorWizardForm : Galtefen.JSMS.Application.Controls.BaseForms.DetailViewBaseForm
    {
        /// <summary>
        /// Owned by this form: Dispose releases it and sets the field back to null.
        /// </summary>
        UnitOfWork _uow;
        private PurchaseOrder _selectedPO;
        /// <summary>
        /// Both ids stay 0 until the completion page is entered, and Finish reads these fields
        /// rather than the lookups.
        /// </summary>
        private int _vendorId = 0;
        private int _locationId = 0;
        #region [ Windows Designer Vars ... ]
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraEditors.LookUpEdit lkVendor;
        private DevExpress.Xpo.XPCollection xpVendors;
        private DevExpress.Xpo.XPCollection xpLocation;
        private DevExpress.XtraEditors.LabelControl lbLocation;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lbVendor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.Xpo.XPCollection xpPOs;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit lkLocation;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkPrefill;
        #endregion

        public ReturnToVendorWizardForm(AppSession currentSession) : base(currentSession)
        {
            
            InitializeComponent();    
            // Opened before any collection loads, so the shared ResolveSession handler normally
            // reuses this one unit of work.
            _uow = (UnitOfWork)currentSession.BeginUnitOfWork();            
        }

        private void xpVendors_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            // The vendor, location and purchase order collections all resolve through this
            // handler, so they share one unit of work, which is created here if none exists yet.
            if (_uow == null) _uow = (UnitOfWork)currentSession.BeginUnitOfWork();
            e.Session = _uow;
        }

        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            // The wizard is hidden while the modal return form is open, and is closed only after
            // that dialog returns.
            this.Hide();
            // The return form is resolved through the service locator, and the using block
            // disposes it once its dialog has closed.
            using (var frm = Business.ServiceLocator.Resolve<ReturnToVendorForm2>())
            {
                // The third argument is the state of the prefill check box on the welcome page.
                frm.CreateNewReceiveOrder(_vendorId, _locationId, chkPrefill.Checked);
                frm.ShowDialog();
            }
            this.Close();
        }

        private void wizardControl1_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // The page is matched by its Name string, so renaming the designer page silently turns
            // this check off.
            if ((sender as DevExpress.XtraWizard.WizardControl).SelectedPage.Name == "welcomeWizardPage1")
            {
                // Both lookups must hold a value. Setting Handled keeps the wizard on the welcome
                // page.
                if (lkVendor.EditValue == null || lkLocation.EditValue == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Please Select A Vendor before Continuing");
                    e.Handled = true;
                }
            }
        }

        private void wizardControl1_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            if ((sender as DevExpress.XtraWizard.WizardControl).SelectedPage.Name == "completionWizardPage1")
            {
                // The IDs are read when the completion page is entered, so Finish uses the same
                // choice the summary labels show. EditValue holds the "id" member of the lookup's
                // value.
                _vendorId = Convert.ToInt32(lkVendor.EditValue);
                // Convert.ToInt32 turns a null EditValue into 0 rather than throwing.
                _locationId = Convert.ToInt32(lkLocation.EditValue);
                lbLocation.Text = lkLocation.Text;
                lbVendor.Text = lkVendor.Text;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The unit of work is released only on the disposing path, after the designer
            // components.
            if (disposing && (_uow != null))
            {
                _uow.Dispose();
                _uow = null;
            }
            base.Dispose(disposing);
        }

        #region [ Designer Generated Code ]
        /// <summary>
        /// Binds both lookups to their collections with id as the value member and sorts vendors by
        /// name and locations by sortOrder. All three collections route ResolveSession to one
        /// handler, and the purchase order collection is limited to submitted orders.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnToVendorWizardForm));
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.chkPrefill = new DevExpress.XtraEditors.CheckEdit();
            this.lkLocation = new DevExpress.XtraEditors.LookUpEdit();
            this.xpLocation = new DevExpress.Xpo.XPCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lkVendor = new DevExpress.XtraEditors.LookUpEdit();
            this.xpVendors = new DevExpress.Xpo.XPCollection(this.components);
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.lbLocation = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lbVendor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xpPOs = new DevExpress.Xpo.XPCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.welcomeWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrefill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpVendors)).BeginInit();
            this.completionWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xpPOs)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            resources.ApplyResources(this.wizardControl1, "wizardControl1");
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.completionWizardPage1});
            this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl1_SelectedPageChanged);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_NextClick);
            // 
            // welcomeWizardPage1
            // 
            resources.ApplyResources(this.welcomeWizardPage1, "welcomeWizardPage1");
            this.welcomeWizardPage1.Controls.Add(this.chkPrefill);
            this.welcomeWizardPage1.Controls.Add(this.lkLocation);
            this.welcomeWizardPage1.Controls.Add(this.labelControl1);
            this.welcomeWizardPage1.Controls.Add(this.labelControl5);
            this.welcomeWizardPage1.Controls.Add(this.lkVendor);
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            // 
            // chkPrefill
            // 
            resources.ApplyResources(this.chkPrefill, "chkPrefill");
            this.chkPrefill.Name = "chkPrefill";
            this.chkPrefill.Properties.Caption = resources.GetString("chkPrefill.Properties.Caption");
            this.chkPrefill.Properties.DisplayValueChecked = resources.GetString("chkPrefill.Properties.DisplayValueChecked");
            this.chkPrefill.Properties.DisplayValueGrayed = resources.GetString("chkPrefill.Properties.DisplayValueGrayed");
            this.chkPrefill.Properties.DisplayValueUnchecked = resources.GetString("chkPrefill.Properties.DisplayValueUnchecked");
            this.chkPrefill.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkPrefill.Properties.GlyphVerticalAlignment")));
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
            // completionWizardPage1
            // 
            resources.ApplyResources(this.completionWizardPage1, "completionWizardPage1");
            this.completionWizardPage1.Controls.Add(this.lbLocation);
            this.completionWizardPage1.Controls.Add(this.labelControl6);
            this.completionWizardPage1.Controls.Add(this.lbVendor);
            this.completionWizardPage1.Controls.Add(this.labelControl2);
            this.completionWizardPage1.Name = "completionWizardPage1";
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
            // xpPOs
            // 
            this.xpPOs.CriteriaString = "[isSubmitted] = True";
            this.xpPOs.ObjectType = typeof(Galtefen.JSMS.Business.Model.PurchaseOrder);
            this.xpPOs.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[id]", DevExpress.Xpo.DB.SortingDirection.Descending)});
            this.xpPOs.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpVendors_ResolveSession);
            // 
            // ReturnToVendorWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizardControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ReturnToVendorWizardForm.IconOptions.Icon")));
            this.Name = "ReturnToVendorWizardForm";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.welcomeWizardPage1.ResumeLayout(false);
            this.welcomeWizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrefill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpVendors)).EndInit();
            this.completionWizardPage1.ResumeLayout(false);
            this.completionWizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xpPOs)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
