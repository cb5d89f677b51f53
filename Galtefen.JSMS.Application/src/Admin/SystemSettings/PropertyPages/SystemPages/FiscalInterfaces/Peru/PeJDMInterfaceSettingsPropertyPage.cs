/*
 * Shows a settings page of six DevExpress text editors, each two-way bound through its EditValue
 * to a same-named property of a view model built over the page's SettingsManager. The
 * designer-generated InitializeComponent creates and lays out the editors, and the constructor
 * then attaches the bindings, so edits reach the view model as they are typed.
 */
using System.Windows.Forms;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru
{
    public class PeJDMInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        
        /// <summary>
        /// Data source of every binding on the page; it must be assigned before Binding is called,
        /// because each binding captures it when created.
        /// </summary>
        private PeFiscalInterfaceSettingsViewModel _vm;

        private System.ComponentModel.IContainer components;


        public PeJDMInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            // Runs first because the editor fields stay null until the designer code creates them,
            // and the binding calls below would fail on them.
            InitializeComponent();

            _vm = new PeFiscalInterfaceSettingsViewModel(SettingsManager);
            
            txtrucemisor.DataBindings.Add(Binding("RUCEmisor"));
            txtsucemisor.DataBindings.Add(Binding("SUCEmisor"));
            txtversiontxt.DataBindings.Add(Binding("VersionTXT"));
            txtdirfile.DataBindings.Add(Binding("DirFile"));
            txtUserID.DataBindings.Add(Binding("UserID"));
            txtPassword.DataBindings.Add(Binding("Password"));
        }



        /// <summary>
        /// Builds a binding with formatting turned off that pushes each editor change to the view
        /// model at once, rather than waiting for validation.
        /// </summary>
        private Binding Binding(string fieldName)
        {
            return new Binding("EditValue", _vm, fieldName, false, DataSourceUpdateMode.OnPropertyChanged);
        }
        
        /// <summary>
        /// The container is disposed only on explicit disposal, while base cleanup runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeJDMInterfaceSettingsPropertyPage));
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtdirfile = new DevExpress.XtraEditors.TextEdit();
            this.txtversiontxt = new DevExpress.XtraEditors.TextEdit();
            this.txtsucemisor = new DevExpress.XtraEditors.TextEdit();
            this.txtrucemisor = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtUserID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtdirfile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtversiontxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsucemisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtrucemisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtdirfile
            // 
            resources.ApplyResources(this.txtdirfile, "txtdirfile");
            this.txtdirfile.Name = "txtdirfile";
            this.txtdirfile.Properties.AccessibleDescription = resources.GetString("txtdirfile.Properties.AccessibleDescription");
            this.txtdirfile.Properties.AccessibleName = resources.GetString("txtdirfile.Properties.AccessibleName");
            this.txtdirfile.Properties.AutoHeight = ((bool)(resources.GetObject("txtdirfile.Properties.AutoHeight")));
            this.txtdirfile.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtdirfile.Properties.Mask.AutoComplete")));
            this.txtdirfile.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtdirfile.Properties.Mask.BeepOnError")));
            this.txtdirfile.Properties.Mask.EditMask = resources.GetString("txtdirfile.Properties.Mask.EditMask");
            this.txtdirfile.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtdirfile.Properties.Mask.IgnoreMaskBlank")));
            this.txtdirfile.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtdirfile.Properties.Mask.MaskType")));
            this.txtdirfile.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtdirfile.Properties.Mask.PlaceHolder")));
            this.txtdirfile.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtdirfile.Properties.Mask.SaveLiteral")));
            this.txtdirfile.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtdirfile.Properties.Mask.ShowPlaceHolders")));
            this.txtdirfile.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtdirfile.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtdirfile.Properties.NullValuePrompt = resources.GetString("txtdirfile.Properties.NullValuePrompt");
            this.txtdirfile.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtdirfile.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtversiontxt
            // 
            resources.ApplyResources(this.txtversiontxt, "txtversiontxt");
            this.txtversiontxt.Name = "txtversiontxt";
            this.txtversiontxt.Properties.AccessibleDescription = resources.GetString("txtversiontxt.Properties.AccessibleDescription");
            this.txtversiontxt.Properties.AccessibleName = resources.GetString("txtversiontxt.Properties.AccessibleName");
            this.txtversiontxt.Properties.AutoHeight = ((bool)(resources.GetObject("txtversiontxt.Properties.AutoHeight")));
            this.txtversiontxt.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtversiontxt.Properties.Mask.AutoComplete")));
            this.txtversiontxt.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtversiontxt.Properties.Mask.BeepOnError")));
            this.txtversiontxt.Properties.Mask.EditMask = resources.GetString("txtversiontxt.Properties.Mask.EditMask");
            this.txtversiontxt.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtversiontxt.Properties.Mask.IgnoreMaskBlank")));
            this.txtversiontxt.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtversiontxt.Properties.Mask.MaskType")));
            this.txtversiontxt.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtversiontxt.Properties.Mask.PlaceHolder")));
            this.txtversiontxt.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtversiontxt.Properties.Mask.SaveLiteral")));
            this.txtversiontxt.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtversiontxt.Properties.Mask.ShowPlaceHolders")));
            this.txtversiontxt.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtversiontxt.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtversiontxt.Properties.NullValuePrompt = resources.GetString("txtversiontxt.Properties.NullValuePrompt");
            this.txtversiontxt.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtversiontxt.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtsucemisor
            // 
            resources.ApplyResources(this.txtsucemisor, "txtsucemisor");
            this.txtsucemisor.Name = "txtsucemisor";
            this.txtsucemisor.Properties.AccessibleDescription = resources.GetString("txtsucemisor.Properties.AccessibleDescription");
            this.txtsucemisor.Properties.AccessibleName = resources.GetString("txtsucemisor.Properties.AccessibleName");
            this.txtsucemisor.Properties.AutoHeight = ((bool)(resources.GetObject("txtsucemisor.Properties.AutoHeight")));
            this.txtsucemisor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtsucemisor.Properties.Mask.AutoComplete")));
            this.txtsucemisor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtsucemisor.Properties.Mask.BeepOnError")));
            this.txtsucemisor.Properties.Mask.EditMask = resources.GetString("txtsucemisor.Properties.Mask.EditMask");
            this.txtsucemisor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtsucemisor.Properties.Mask.IgnoreMaskBlank")));
            this.txtsucemisor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtsucemisor.Properties.Mask.MaskType")));
            this.txtsucemisor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtsucemisor.Properties.Mask.PlaceHolder")));
            this.txtsucemisor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtsucemisor.Properties.Mask.SaveLiteral")));
            this.txtsucemisor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtsucemisor.Properties.Mask.ShowPlaceHolders")));
            this.txtsucemisor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtsucemisor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtsucemisor.Properties.NullValuePrompt = resources.GetString("txtsucemisor.Properties.NullValuePrompt");
            this.txtsucemisor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtsucemisor.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtrucemisor
            // 
            resources.ApplyResources(this.txtrucemisor, "txtrucemisor");
            this.txtrucemisor.Name = "txtrucemisor";
            this.txtrucemisor.Properties.AccessibleDescription = resources.GetString("txtrucemisor.Properties.AccessibleDescription");
            this.txtrucemisor.Properties.AccessibleName = resources.GetString("txtrucemisor.Properties.AccessibleName");
            this.txtrucemisor.Properties.AutoHeight = ((bool)(resources.GetObject("txtrucemisor.Properties.AutoHeight")));
            this.txtrucemisor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtrucemisor.Properties.Mask.AutoComplete")));
            this.txtrucemisor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtrucemisor.Properties.Mask.BeepOnError")));
            this.txtrucemisor.Properties.Mask.EditMask = resources.GetString("txtrucemisor.Properties.Mask.EditMask");
            this.txtrucemisor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtrucemisor.Properties.Mask.IgnoreMaskBlank")));
            this.txtrucemisor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtrucemisor.Properties.Mask.MaskType")));
            this.txtrucemisor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtrucemisor.Properties.Mask.PlaceHolder")));
            this.txtrucemisor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtrucemisor.Properties.Mask.SaveLiteral")));
            this.txtrucemisor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtrucemisor.Properties.Mask.ShowPlaceHolders")));
            this.txtrucemisor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtrucemisor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtrucemisor.Properties.NullValuePrompt = resources.GetString("txtrucemisor.Properties.NullValuePrompt");
            this.txtrucemisor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtrucemisor.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // txtUserID
            // 
            resources.ApplyResources(this.txtUserID, "txtUserID");
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Properties.AccessibleDescription = resources.GetString("txtUserID.Properties.AccessibleDescription");
            this.txtUserID.Properties.AccessibleName = resources.GetString("txtUserID.Properties.AccessibleName");
            this.txtUserID.Properties.AutoHeight = ((bool)(resources.GetObject("txtUserID.Properties.AutoHeight")));
            this.txtUserID.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtUserID.Properties.Mask.AutoComplete")));
            this.txtUserID.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtUserID.Properties.Mask.BeepOnError")));
            this.txtUserID.Properties.Mask.EditMask = resources.GetString("txtUserID.Properties.Mask.EditMask");
            this.txtUserID.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtUserID.Properties.Mask.IgnoreMaskBlank")));
            this.txtUserID.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtUserID.Properties.Mask.MaskType")));
            this.txtUserID.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtUserID.Properties.Mask.PlaceHolder")));
            this.txtUserID.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtUserID.Properties.Mask.SaveLiteral")));
            this.txtUserID.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtUserID.Properties.Mask.ShowPlaceHolders")));
            this.txtUserID.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtUserID.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtUserID.Properties.NullValuePrompt = resources.GetString("txtUserID.Properties.NullValuePrompt");
            this.txtUserID.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtUserID.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.AccessibleDescription = resources.GetString("txtPassword.Properties.AccessibleDescription");
            this.txtPassword.Properties.AccessibleName = resources.GetString("txtPassword.Properties.AccessibleName");
            this.txtPassword.Properties.AutoHeight = ((bool)(resources.GetObject("txtPassword.Properties.AutoHeight")));
            this.txtPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPassword.Properties.Mask.AutoComplete")));
            this.txtPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPassword.Properties.Mask.BeepOnError")));
            this.txtPassword.Properties.Mask.EditMask = resources.GetString("txtPassword.Properties.Mask.EditMask");
            this.txtPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPassword.Properties.Mask.IgnoreMaskBlank")));
            this.txtPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPassword.Properties.Mask.MaskType")));
            this.txtPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPassword.Properties.Mask.PlaceHolder")));
            this.txtPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPassword.Properties.Mask.SaveLiteral")));
            this.txtPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPassword.Properties.Mask.ShowPlaceHolders")));
            this.txtPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPassword.Properties.NullValuePrompt = resources.GetString("txtPassword.Properties.NullValuePrompt");
            this.txtPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPassword.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // PeJDMInterfaceSettingsPropertyPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtrucemisor);
            this.Controls.Add(this.txtdirfile);
            this.Controls.Add(this.txtsucemisor);
            this.Controls.Add(this.txtversiontxt);

            this.Name = "PeJDMInterfaceSettingsPropertyPage";
            this.Controls.SetChildIndex(this.txtversiontxt, 0);
            this.Controls.SetChildIndex(this.txtsucemisor, 0);
            this.Controls.SetChildIndex(this.txtdirfile, 0);
            this.Controls.SetChildIndex(this.txtrucemisor, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.txtUserID, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtdirfile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtversiontxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsucemisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtrucemisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraEditors.TextEdit txtversiontxt;
        private DevExpress.XtraEditors.TextEdit txtsucemisor;
        private DevExpress.XtraEditors.TextEdit txtrucemisor;
        private DevExpress.XtraEditors.TextEdit txtdirfile;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtUserID;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtPassword;
    }
}
