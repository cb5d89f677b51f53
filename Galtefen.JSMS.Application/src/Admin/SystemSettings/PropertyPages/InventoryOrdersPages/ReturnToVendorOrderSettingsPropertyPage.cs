/*
 * A settings page for return-to-vendor orders. It holds four settings for the order number field
 * (required, unique if set, use a mask, and the mask text) and one that makes a posted order
 * read-only. The constructor builds the view model from the base page's repository and listens for
 * changes to InvoiceNumberMask. On Load, each setting is bound to a control's value, to that
 * control's ReadOnly state, and to a cloud icon's visibility. Last, the Mask Test box is
 * configured with the current mask so input can be tried against it.
 */
using DevExpress.Charts.Native;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraLayout;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.InventoryOrdersPages
{
    public class ReturnToVendorOrderSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// The view model is created in the constructor and read by the Load bindings and by
        /// UpdateTestMask.
        /// </summary>
        ReturnToVendorOrderSettingsPropertyPageViewModel _vm;

        private System.ComponentModel.IContainer components;

        public ReturnToVendorOrderSettingsPropertyPage(Business.Services.Framework.Services.Security.IAppSession appSession)
            :base(appSession)
        {
            _vm = new ReturnToVendorOrderSettingsPropertyPageViewModel(this.SystemSettingsRepository);
            // Only changes to InvoiceNumberMask matter here. Each one reapplies the mask to the
            // test box, so the box follows whatever is typed into the mask field.
            _vm.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "InvoiceNumberMask")
                {
                    UpdateTestMask();
                }
            };
            InitializeComponent();
        }

        private void UpdateTestMask()
        {
            // The mask text becomes a regular-expression mask on the Mask Test box, and blank
            // input is allowed, so the box can stay empty. Any exception raised while configuring
            // is caught and ignored, so mask text the editor cannot use does not interrupt the
            // page.
            try
            {
                txtUseMaskTest.Properties.MaskSettings.Configure<DevExpress.Data.Mask.Internal.MaskSettings<DevExpress.XtraEditors.Mask.MaskType>.RegExp>(settings =>
                {
                    settings.MaskExpression = _vm.InvoiceNumberMask;
                    settings.AllowBlankInput = true;
                });
            }
            catch (Exception)
            {
                // do nothing
            }
            
        }

        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ReceivedOrderSettingsPropertyPage_Load(object sender, EventArgs e)
        {
            // Each of the five settings is bound the same way. Its value goes to the editor, and
            // its cloud-managed flag makes the editor read-only and shows the matching icon. The
            // names are strings and must match the view model exactly.
            BindingHelper.BindTo(this.ckRequireInvoiceNumber, "Checked", this._vm, "RequireInvoiceNumber");
            BindingHelper.BindTo(this.ckRequireInvoiceNumber, "ReadOnly", this._vm, "RequiredInvoiceNumberIsCloudManaged");
            BindingHelper.BindTo(this.peRequireInvoiceNumber, "Visible", this._vm, "RequiredInvoiceNumberIsCloudManaged");

            BindingHelper.BindTo(this.txtInvoiceNumberMask, "EditValue", this._vm, "InvoiceNumberMask");
            BindingHelper.BindTo(this.txtInvoiceNumberMask, "ReadOnly", this._vm, "InvoiceNumberMaskIsCloudManaged");
            BindingHelper.BindTo(this.peInvoiceNumberMask, "Visible", this._vm, "InvoiceNumberMaskIsCloudManaged");

            BindingHelper.BindTo(this.ckUseMaskForInvoiceNumber, "Checked", this._vm, "UseAMaskForInvoiceNumber");
            BindingHelper.BindTo(this.ckUseMaskForInvoiceNumber, "ReadOnly", this._vm, "UseAMaskForInvoiceNumberIsCloudManaged");
            BindingHelper.BindTo(this.peUseMaskForInvoiceNumber, "Visible", this._vm, "UseAMaskForInvoiceNumberIsCloudManaged");

            BindingHelper.BindTo(this.ckUniqueInvoiceNumber, "Checked", this._vm, "InvoiceNumberMustBeUniqueIfSet");
            BindingHelper.BindTo(this.ckUniqueInvoiceNumber, "ReadOnly", this._vm, "InvoiceNumberMustBeUniqueIfSetIsCloudManaged");
            BindingHelper.BindTo(this.peUniqueInvoiceNumber, "Visible", this._vm, "InvoiceNumberMustBeUniqueIfSetIsCloudManaged");

            BindingHelper.BindTo(this.ckMetaDataReadOnly, "Checked", this._vm, "ReadOnlyAfterPosted");
            BindingHelper.BindTo(this.ckMetaDataReadOnly, "ReadOnly", this._vm, "ReadOnlyAfterPostedIsCloudManaged");
            BindingHelper.BindTo(this.peMetaDataReadOnly, "Visible", this._vm, "ReadOnlyAfterPostedIsCloudManaged");
            // This runs after the bindings so the test box starts with the mask already stored,
            // not only after the mask is next edited.
            UpdateTestMask();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, before the base page
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.ckRequireInvoiceNumber = new DevExpress.XtraEditors.CheckEdit();
            this.txtInvoiceNumberMask = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ckUseMaskForInvoiceNumber = new DevExpress.XtraEditors.CheckEdit();
            this.peRequireInvoiceNumber = new DevExpress.XtraEditors.PictureEdit();
            this.peUseMaskForInvoiceNumber = new DevExpress.XtraEditors.PictureEdit();
            this.peInvoiceNumberMask = new DevExpress.XtraEditors.PictureEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.peUniqueInvoiceNumber = new DevExpress.XtraEditors.PictureEdit();
            this.ckUniqueInvoiceNumber = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtUseMaskTest = new DevExpress.XtraEditors.TextEdit();
            this.peMetaDataReadOnly = new DevExpress.XtraEditors.PictureEdit();
            this.ckMetaDataReadOnly = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckRequireInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumberMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseMaskForInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peRequireInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peUseMaskForInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peInvoiceNumberMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peUniqueInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUniqueInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUseMaskTest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peMetaDataReadOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckMetaDataReadOnly.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckRequireInvoiceNumber
            // 
            this.ckRequireInvoiceNumber.Location = new System.Drawing.Point(8, 26);
            this.ckRequireInvoiceNumber.Name = "ckRequireInvoiceNumber";
            this.ckRequireInvoiceNumber.Properties.Caption = "Require Number on RTV Order";
            this.ckRequireInvoiceNumber.Size = new System.Drawing.Size(279, 20);
            this.ckRequireInvoiceNumber.TabIndex = 2;
            // 
            // txtInvoiceNumberMask
            // 
            this.txtInvoiceNumberMask.Location = new System.Drawing.Point(8, 130);
            this.txtInvoiceNumberMask.Name = "txtInvoiceNumberMask";
            this.txtInvoiceNumberMask.Size = new System.Drawing.Size(124, 20);
            this.txtInvoiceNumberMask.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 111);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Number Mask";
            // 
            // ckUseMaskForInvoiceNumber
            // 
            this.ckUseMaskForInvoiceNumber.Location = new System.Drawing.Point(8, 76);
            this.ckUseMaskForInvoiceNumber.Name = "ckUseMaskForInvoiceNumber";
            this.ckUseMaskForInvoiceNumber.Properties.Caption = "Use a mask for  Number";
            this.ckUseMaskForInvoiceNumber.Size = new System.Drawing.Size(279, 20);
            this.ckUseMaskForInvoiceNumber.TabIndex = 2;
            // 
            // peRequireInvoiceNumber
            // 
            this.peRequireInvoiceNumber.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peRequireInvoiceNumber.Location = new System.Drawing.Point(213, 28);
            this.peRequireInvoiceNumber.Name = "peRequireInvoiceNumber";
            this.peRequireInvoiceNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peRequireInvoiceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.peRequireInvoiceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peRequireInvoiceNumber.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peRequireInvoiceNumber.Size = new System.Drawing.Size(16, 16);
            this.peRequireInvoiceNumber.TabIndex = 5;
            // 
            // peUseMaskForInvoiceNumber
            // 
            this.peUseMaskForInvoiceNumber.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peUseMaskForInvoiceNumber.Location = new System.Drawing.Point(178, 79);
            this.peUseMaskForInvoiceNumber.Name = "peUseMaskForInvoiceNumber";
            this.peUseMaskForInvoiceNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUseMaskForInvoiceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.peUseMaskForInvoiceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUseMaskForInvoiceNumber.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peUseMaskForInvoiceNumber.Size = new System.Drawing.Size(16, 16);
            this.peUseMaskForInvoiceNumber.TabIndex = 5;
            // 
            // peInvoiceNumberMask
            // 
            this.peInvoiceNumberMask.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peInvoiceNumberMask.Location = new System.Drawing.Point(114, 110);
            this.peInvoiceNumberMask.Name = "peInvoiceNumberMask";
            this.peInvoiceNumberMask.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peInvoiceNumberMask.Properties.Appearance.Options.UseBackColor = true;
            this.peInvoiceNumberMask.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peInvoiceNumberMask.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peInvoiceNumberMask.Size = new System.Drawing.Size(16, 16);
            this.peInvoiceNumberMask.TabIndex = 5;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.peUniqueInvoiceNumber);
            this.groupControl1.Controls.Add(this.ckUniqueInvoiceNumber);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txtUseMaskTest);
            this.groupControl1.Controls.Add(this.peInvoiceNumberMask);
            this.groupControl1.Controls.Add(this.peRequireInvoiceNumber);
            this.groupControl1.Controls.Add(this.txtInvoiceNumberMask);
            this.groupControl1.Controls.Add(this.peUseMaskForInvoiceNumber);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.ckRequireInvoiceNumber);
            this.groupControl1.Controls.Add(this.ckUseMaskForInvoiceNumber);
            this.groupControl1.Location = new System.Drawing.Point(14, 14);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(324, 160);
            this.groupControl1.TabIndex = 7;
            this.groupControl1.Text = "RTV Authorization/Invoice Number Field";
            // 
            // peUniqueInvoiceNumber
            // 
            this.peUniqueInvoiceNumber.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peUniqueInvoiceNumber.Location = new System.Drawing.Point(211, 52);
            this.peUniqueInvoiceNumber.Name = "peUniqueInvoiceNumber";
            this.peUniqueInvoiceNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUniqueInvoiceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.peUniqueInvoiceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUniqueInvoiceNumber.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peUniqueInvoiceNumber.Size = new System.Drawing.Size(16, 16);
            this.peUniqueInvoiceNumber.TabIndex = 9;
            // 
            // ckUniqueInvoiceNumber
            // 
            this.ckUniqueInvoiceNumber.Location = new System.Drawing.Point(8, 50);
            this.ckUniqueInvoiceNumber.Name = "ckUniqueInvoiceNumber";
            this.ckUniqueInvoiceNumber.Properties.Caption = "Number must be unique if set";
            this.ckUniqueInvoiceNumber.Size = new System.Drawing.Size(204, 20);
            this.ckUniqueInvoiceNumber.TabIndex = 8;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(178, 110);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(50, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Mask Test";
            // 
            // txtUseMaskTest
            // 
            this.txtUseMaskTest.Location = new System.Drawing.Point(178, 130);
            this.txtUseMaskTest.Name = "txtUseMaskTest";
            this.txtUseMaskTest.Size = new System.Drawing.Size(124, 20);
            this.txtUseMaskTest.TabIndex = 6;
            // 
            // peMetaDataReadOnly
            // 
            this.peMetaDataReadOnly.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peMetaDataReadOnly.Location = new System.Drawing.Point(249, 199);
            this.peMetaDataReadOnly.Name = "peMetaDataReadOnly";
            this.peMetaDataReadOnly.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peMetaDataReadOnly.Properties.Appearance.Options.UseBackColor = true;
            this.peMetaDataReadOnly.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peMetaDataReadOnly.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peMetaDataReadOnly.Size = new System.Drawing.Size(16, 16);
            this.peMetaDataReadOnly.TabIndex = 9;
            // 
            // ckMetaDataReadOnly
            // 
            this.ckMetaDataReadOnly.Location = new System.Drawing.Point(15, 196);
            this.ckMetaDataReadOnly.Name = "ckMetaDataReadOnly";
            this.ckMetaDataReadOnly.Properties.Caption = "Order is completely read only once posted.";
            this.ckMetaDataReadOnly.Size = new System.Drawing.Size(228, 20);
            this.ckMetaDataReadOnly.TabIndex = 8;
            // 
            // ReturnToVendorOrderSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.peMetaDataReadOnly);
            this.Controls.Add(this.ckMetaDataReadOnly);
            this.Controls.Add(this.groupControl1);
            this.Name = "ReturnToVendorOrderSettingsPropertyPage";
            this.Load += new System.EventHandler(this.ReceivedOrderSettingsPropertyPage_Load);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.ckMetaDataReadOnly, 0);
            this.Controls.SetChildIndex(this.peMetaDataReadOnly, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckRequireInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumberMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseMaskForInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peRequireInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peUseMaskForInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peInvoiceNumberMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peUniqueInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUniqueInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUseMaskTest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peMetaDataReadOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckMetaDataReadOnly.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.CheckEdit ckRequireInvoiceNumber;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNumberMask;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit ckUseMaskForInvoiceNumber;
        /// <summary>
        /// Like the other pe fields, this icon's visibility is bound to its setting's cloud-managed
        /// flag.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit peRequireInvoiceNumber;
        private DevExpress.XtraEditors.PictureEdit peUseMaskForInvoiceNumber;
        private DevExpress.XtraEditors.PictureEdit peInvoiceNumberMask;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// The box's only role is to try input against the current mask. It is not bound to any
        /// setting.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtUseMaskTest;
        private DevExpress.XtraEditors.PictureEdit peUniqueInvoiceNumber;
        private DevExpress.XtraEditors.CheckEdit ckUniqueInvoiceNumber;
        private DevExpress.XtraEditors.PictureEdit peMetaDataReadOnly;
        private DevExpress.XtraEditors.CheckEdit ckMetaDataReadOnly;
    }
}
