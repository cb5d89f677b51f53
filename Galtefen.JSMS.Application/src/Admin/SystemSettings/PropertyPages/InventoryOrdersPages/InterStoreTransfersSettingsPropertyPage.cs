/*
 * A settings page with one check box that controls whether adjustments are created when the
 * quantity received on a store transfer differs from the quantity sent. The page builds a view
 * model over the system settings repository. On Load, bindings tie the check box to that setting.
 * When the setting is cloud managed, the same bindings make the box read-only and show a cloud
 * icon. The view model keeps no copy of the value: each get reads the repository, and each
 * changing set writes the new value back and raises PropertyChanged.
 */
using DevExpress.Charts.Native;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraLayout;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.InventoryOrdersPages
{
    public class InterStoreTransfersSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// Holds the view model for this page; it is created once, in the constructor.
        /// </summary>
        InterStoreTransfersSettingsPropertyPageViewModel _vm;

        private System.ComponentModel.IContainer components;

        public InterStoreTransfersSettingsPropertyPage(Business.Services.Framework.Services.Security.IAppSession appSession)
            :base(appSession)
        {
            // The view model is created before InitializeComponent and uses the repository the
            // base page exposes, so it already exists when Load binds controls to it.
            _vm = new InterStoreTransfersSettingsPropertyPageViewModel(this.SystemSettingsRepository);

            InitializeComponent();
        }

        private void InterStoreTransfersSettingsPropertyPage_Load(object sender, EventArgs e)
        {
            // Property names are passed as strings, so they must match the view model's property
            // names exactly. The single cloud-managed flag drives both the icon's visibility and
            // the box's read-only state.
            BindingHelper.BindTo(this.ckCreateAdjustments, "EditValue", this._vm, "CreateAdjustments");
            BindingHelper.BindTo(this.peCreateAdjustments, "Visible", this._vm, "CreateAdjustmentsIsCloudManaged");
            BindingHelper.BindTo(this.ckCreateAdjustments, "ReadOnly", this._vm, "CreateAdjustmentsIsCloudManaged");
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not from a
            // finalizer; the base page then does its own cleanup.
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
            this.peCreateAdjustments = new DevExpress.XtraEditors.PictureEdit();
            this.ckCreateAdjustments = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peCreateAdjustments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCreateAdjustments.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // peCreateAdjustments
            // 
            this.peCreateAdjustments.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peCreateAdjustments.Location = new System.Drawing.Point(350, 28);
            this.peCreateAdjustments.Name = "peCreateAdjustments";
            this.peCreateAdjustments.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peCreateAdjustments.Properties.Appearance.Options.UseBackColor = true;
            this.peCreateAdjustments.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peCreateAdjustments.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peCreateAdjustments.Size = new System.Drawing.Size(16, 16);
            this.peCreateAdjustments.TabIndex = 8;
            // 
            // ckCreateAdjustments
            // 
            this.ckCreateAdjustments.Location = new System.Drawing.Point(23, 27);
            this.ckCreateAdjustments.Name = "ckCreateAdjustments";
            this.ckCreateAdjustments.Properties.Caption = "Create adjustments when qty received is not same as qty sent";
            this.ckCreateAdjustments.Size = new System.Drawing.Size(345, 20);
            this.ckCreateAdjustments.TabIndex = 7;
            // 
            // InterStoreTransfersSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.peCreateAdjustments);
            this.Controls.Add(this.ckCreateAdjustments);
            this.Name = "InterStoreTransfersSettingsPropertyPage";
            this.Load += new System.EventHandler(this.InterStoreTransfersSettingsPropertyPage_Load);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.ckCreateAdjustments, 0);
            this.Controls.SetChildIndex(this.peCreateAdjustments, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peCreateAdjustments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCreateAdjustments.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PictureEdit peCreateAdjustments;
        private DevExpress.XtraEditors.CheckEdit ckCreateAdjustments;
    }

    public class InterStoreTransfersSettingsPropertyPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// This reference is the view model's only state; setting values are not cached here.
        /// </summary>
        private SystemSettingsRepository _settingsManager;

        public InterStoreTransfersSettingsPropertyPageViewModel(SystemSettingsRepository mgr)
        {
            _settingsManager = mgr;
        }
        public bool CreateAdjustments
        {
            // The key is read from the repository on every get, with false passed as the default.
            get { return _settingsManager.GetSettingAsBool("system.inventoryorders.storetransfersin.createadjustments",false); }
            set
            {
                // The new value is compared with the stored one, so a write and a notification
                // happen only on a real change. For example, with false stored, setting true
                // writes the key and raises CreateAdjustments; setting true again does neither.
                if (CreateAdjustments != value)
                {
                    _settingsManager.SetSetting("system.inventoryorders.storetransfersin.createadjustments", value);
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The flag is read from the repository on each access. Nothing in this class raises
        /// PropertyChanged for it.
        /// </summary>
        public bool CreateAdjustmentsIsCloudManaged
        {
            get
            {
                return _settingsManager.IsSettingCloudManaged("system.inventoryorders.storetransfersin.createadjustments");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name, so a call from the CreateAdjustments setter reports
        /// "CreateAdjustments".
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        protected bool SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // When the default comparer finds the values equal, the method returns false and
            // raises nothing. Otherwise it stores the value, raises the change under the caller's
            // property name and returns true.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
