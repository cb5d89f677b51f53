namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    partial class MiscInvoiceSettingsPropertyPage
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiscInvoiceSettingsPropertyPage));
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit32 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit31 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit15 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit5 = new DevExpress.XtraEditors.SpinEdit();
            this.chkNegativeDiscounts = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit28 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit27 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit26 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit25 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit24 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit23 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit22 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit14 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit12 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit11 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit10 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit9 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit8 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit7 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit6 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit19 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit16 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit21 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit20 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit18 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit17 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit33 = new DevExpress.XtraEditors.CheckEdit();
            this.chkAutoCuotasChecked = new DevExpress.XtraEditors.CheckEdit();
            this.chkSetInvoiceReadOnly = new DevExpress.XtraEditors.CheckEdit();
            this.chkAllowAddLayaway = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowLayaway = new DevExpress.XtraEditors.CheckEdit();
            this.chkAddValitationInvoiceNumberRO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit29 = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit30 = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit13 = new DevExpress.XtraEditors.CheckEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.checkEdit26item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit11item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit7item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit5item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit4item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit2item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit1item = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.groupControl1item = new DevExpress.XtraLayout.LayoutControlGroup();
            this.checkEdit19item = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit2item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit16item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit21item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit20item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit18item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit17item = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit3item = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit4item = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.checkEdit13item = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl2item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit9item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit10item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit27item = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit5item = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkNegativeDiscountsitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit8item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit24item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit6item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit3item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit14item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit12item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit28item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit25item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit23item = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit22item = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.checkEdit15item = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit1item = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout)).BeginInit();
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit31.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNegativeDiscounts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit28.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit27.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit26.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit25.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit24.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit23.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit33.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCuotasChecked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetInvoiceReadOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowAddLayaway.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLayaway.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddValitationInvoiceNumberRO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit29.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit30.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit26item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit19item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit16item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit21item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit20item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit18item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit17item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit13item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit27item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNegativeDiscountsitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit24item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit14item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit28item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit25item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit23item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit22item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(MiscInvoiceSettingsViewModel);
            // 
            // checkEdit1
            // 
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "PreselectsRequireFullPayment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit1.Properties.AutoHeight")));
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout
            // 
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit32);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit31);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit15);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.textEdit5);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.chkNegativeDiscounts);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit28);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit27);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit26);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit25);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit24);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit23);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit22);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.textEdit1);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit14);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit12);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit11);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit10);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit9);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit8);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit7);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit6);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit5);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit4);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit3);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit2);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit1);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.panelControl2);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit19);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.textEdit2);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit16);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit21);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit20);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit18);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit17);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.textEdit3);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.textEdit4);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit33);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.chkAutoCuotasChecked);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.chkSetInvoiceReadOnly);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.chkAllowAddLayaway);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.chkShowLayaway);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.chkAddValitationInvoiceNumberRO);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit29);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.spinEdit2);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit30);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.spinEdit1);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.Add(this.checkEdit13);
            resources.ApplyResources(this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout, "BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout");
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Name = "BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout";
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(772, 118, 650, 605);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Root = this.layoutControlGroup1;
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit13, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.spinEdit1, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit30, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.spinEdit2, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit29, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.chkAddValitationInvoiceNumberRO, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.chkShowLayaway, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.chkAllowAddLayaway, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.chkSetInvoiceReadOnly, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.chkAutoCuotasChecked, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit33, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.textEdit4, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.textEdit3, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit17, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit18, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit20, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit21, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit16, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.textEdit2, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit19, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.panelControl2, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit1, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit2, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit3, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit4, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit5, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit6, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit7, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit8, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit9, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit10, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit11, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit12, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit14, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.textEdit1, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit22, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit23, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit24, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit25, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit26, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit27, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit28, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.chkNegativeDiscounts, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.textEdit5, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit15, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit31, 0);
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.Controls.SetChildIndex(this.checkEdit32, 0);
            // 
            // checkEdit32
            // 
            this.checkEdit32.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "RequireAuthorizationCodeForExternalCreditCard", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit32, "checkEdit32");
            this.checkEdit32.Name = "checkEdit32";
            this.checkEdit32.Properties.Caption = resources.GetString("checkEdit32.Properties.Caption");
            this.checkEdit32.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit31
            // 
            this.checkEdit31.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "UseNewInvoiceDetailScreen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit31, "checkEdit31");
            this.checkEdit31.Name = "checkEdit31";
            this.checkEdit31.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit31.Properties.AutoHeight")));
            this.checkEdit31.Properties.Caption = resources.GetString("checkEdit31.Properties.Caption");
            this.checkEdit31.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit15
            // 
            this.checkEdit15.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "UseReferenceCurrency", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit15, "checkEdit15");
            this.checkEdit15.Name = "checkEdit15";
            this.checkEdit15.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit15.Properties.AutoHeight")));
            this.checkEdit15.Properties.Caption = resources.GetString("checkEdit15.Properties.Caption");
            this.checkEdit15.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "DoNotCreditTaxOnReturnsAfterDays", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource1, "DoNotCreditTaxOnReturns", true));
            resources.ApplyResources(this.textEdit5, "textEdit5");
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit5.Properties.AutoHeight")));
            this.textEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("textEdit5.Properties.Buttons"))))});
            this.textEdit5.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textEdit5.Properties.IsFloatValue = false;
            this.textEdit5.Properties.Mask.EditMask = resources.GetString("textEdit5.Properties.Mask.EditMask");
            this.textEdit5.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit5.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit5.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit5.Properties.Mask.SaveLiteral")));
            this.textEdit5.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit5.Properties.Mask.ShowPlaceHolders")));
            this.textEdit5.Properties.NullValuePrompt = resources.GetString("textEdit5.Properties.NullValuePrompt");
            this.textEdit5.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // chkNegativeDiscounts
            // 
            this.chkNegativeDiscounts.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AllowNegativeDiscounts", true));
            resources.ApplyResources(this.chkNegativeDiscounts, "chkNegativeDiscounts");
            this.chkNegativeDiscounts.Name = "chkNegativeDiscounts";
            this.chkNegativeDiscounts.Properties.AutoHeight = ((bool)(resources.GetObject("chkNegativeDiscounts.Properties.AutoHeight")));
            this.chkNegativeDiscounts.Properties.Caption = resources.GetString("chkNegativeDiscounts.Properties.Caption");
            this.chkNegativeDiscounts.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit28
            // 
            this.checkEdit28.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "GiftCardsTransactionTypeEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit28, "checkEdit28");
            this.checkEdit28.Name = "checkEdit28";
            this.checkEdit28.Properties.Caption = resources.GetString("checkEdit28.Properties.Caption");
            this.checkEdit28.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit27
            // 
            this.checkEdit27.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "DoNotCreditTaxOnReturns", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit27, "checkEdit27");
            this.checkEdit27.Name = "checkEdit27";
            this.checkEdit27.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit27.Properties.AutoHeight")));
            this.checkEdit27.Properties.Caption = resources.GetString("checkEdit27.Properties.Caption");
            this.checkEdit27.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit26
            // 
            this.checkEdit26.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "NewSalesAreLayawayType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit26, "checkEdit26");
            this.checkEdit26.Name = "checkEdit26";
            this.checkEdit26.Properties.Caption = resources.GetString("checkEdit26.Properties.Caption");
            this.checkEdit26.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit25
            // 
            this.checkEdit25.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "ShowFiscalGenViewAfterFinalPayment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit25, "checkEdit25");
            this.checkEdit25.Name = "checkEdit25";
            this.checkEdit25.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit25.Properties.AutoHeight")));
            this.checkEdit25.Properties.Caption = resources.GetString("checkEdit25.Properties.Caption");
            this.checkEdit25.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit24
            // 
            this.checkEdit24.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "ShowFiscalGenViewWhenFulfilled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit24, "checkEdit24");
            this.checkEdit24.Name = "checkEdit24";
            this.checkEdit24.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit24.Properties.AutoHeight")));
            this.checkEdit24.Properties.Caption = resources.GetString("checkEdit24.Properties.Caption");
            this.checkEdit24.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit23
            // 
            this.checkEdit23.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "DontAutoCloseWhenFulfilled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit23, "checkEdit23");
            this.checkEdit23.Name = "checkEdit23";
            this.checkEdit23.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit23.Properties.AutoHeight")));
            this.checkEdit23.Properties.Caption = resources.GetString("checkEdit23.Properties.Caption");
            this.checkEdit23.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit22
            // 
            this.checkEdit22.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "DontShowPaymentProcessed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit22, "checkEdit22");
            this.checkEdit22.Name = "checkEdit22";
            this.checkEdit22.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit22.Properties.AutoHeight")));
            this.checkEdit22.Properties.Caption = resources.GetString("checkEdit22.Properties.Caption");
            this.checkEdit22.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "ReferenceCurrencyCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource1, "UseReferenceCurrency", true));
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.Mask.EditMask = resources.GetString("textEdit1.Properties.Mask.EditMask");
            this.textEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit1.Properties.Mask.MaskType")));
            this.textEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit1.Properties.Mask.SaveLiteral")));
            this.textEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit1.Properties.Mask.ShowPlaceHolders")));
            this.textEdit1.Properties.NullValuePrompt = resources.GetString("textEdit1.Properties.NullValuePrompt");
            this.textEdit1.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit14
            // 
            this.checkEdit14.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "DisableReceiptReprints", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit14, "checkEdit14");
            this.checkEdit14.Name = "checkEdit14";
            this.checkEdit14.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit14.Properties.AutoHeight")));
            this.checkEdit14.Properties.Caption = resources.GetString("checkEdit14.Properties.Caption");
            this.checkEdit14.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit12
            // 
            this.checkEdit12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AllowRollback", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit12, "checkEdit12");
            this.checkEdit12.Name = "checkEdit12";
            this.checkEdit12.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit12.Properties.AutoHeight")));
            this.checkEdit12.Properties.Caption = resources.GetString("checkEdit12.Properties.Caption");
            this.checkEdit12.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit11
            // 
            this.checkEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AllowPreselect", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit11, "checkEdit11");
            this.checkEdit11.Name = "checkEdit11";
            this.checkEdit11.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit11.Properties.AutoHeight")));
            this.checkEdit11.Properties.Caption = resources.GetString("checkEdit11.Properties.Caption");
            this.checkEdit11.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit10
            // 
            this.checkEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "ShowInvoiceVoucherPrinting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit10, "checkEdit10");
            this.checkEdit10.Name = "checkEdit10";
            this.checkEdit10.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit10.Properties.AutoHeight")));
            this.checkEdit10.Properties.Caption = resources.GetString("checkEdit10.Properties.Caption");
            this.checkEdit10.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit9
            // 
            this.checkEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "ShowInvoiceReferenceNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit9, "checkEdit9");
            this.checkEdit9.Name = "checkEdit9";
            this.checkEdit9.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit9.Properties.AutoHeight")));
            this.checkEdit9.Properties.Caption = resources.GetString("checkEdit9.Properties.Caption");
            this.checkEdit9.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit8
            // 
            this.checkEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "RequireTransactionCodeForExternalCreditCard", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit8, "checkEdit8");
            this.checkEdit8.Name = "checkEdit8";
            this.checkEdit8.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit8.Properties.AutoHeight")));
            this.checkEdit8.Properties.Caption = resources.GetString("checkEdit8.Properties.Caption");
            this.checkEdit8.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit7
            // 
            this.checkEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "InvoiceTypeReturnDoesntAppearInSalesByEmployee", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit7, "checkEdit7");
            this.checkEdit7.Name = "checkEdit7";
            this.checkEdit7.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit7.Properties.AutoHeight")));
            this.checkEdit7.Properties.Caption = resources.GetString("checkEdit7.Properties.Caption");
            this.checkEdit7.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit6
            // 
            this.checkEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "ShowTaxableColumnInInvoiceDetailList", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit6, "checkEdit6");
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit6.Properties.AutoHeight")));
            this.checkEdit6.Properties.Caption = resources.GetString("checkEdit6.Properties.Caption");
            this.checkEdit6.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit5
            // 
            this.checkEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AllowNonTaxableCustomLineItems", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit5, "checkEdit5");
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit5.Properties.AutoHeight")));
            this.checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
            this.checkEdit5.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit4
            // 
            this.checkEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AllowCustomLineItems", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit4, "checkEdit4");
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit4.Properties.AutoHeight")));
            this.checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
            this.checkEdit4.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit3
            // 
            this.checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AllowPartialReceipts", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit3.Properties.AutoHeight")));
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit2
            // 
            this.checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "NoReturnsAllowedInSales", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit2.Properties.AutoHeight")));
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit19
            // 
            this.checkEdit19.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CustomField1Required", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit19, "checkEdit19");
            this.checkEdit19.Name = "checkEdit19";
            this.checkEdit19.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit19.Properties.AutoHeight")));
            this.checkEdit19.Properties.Caption = resources.GetString("checkEdit19.Properties.Caption");
            this.checkEdit19.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CustomField1Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit2.Properties.AutoHeight")));
            this.textEdit2.Properties.Mask.EditMask = resources.GetString("textEdit2.Properties.Mask.EditMask");
            this.textEdit2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit2.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit2.Properties.Mask.SaveLiteral")));
            this.textEdit2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit2.Properties.Mask.ShowPlaceHolders")));
            this.textEdit2.Properties.NullValuePrompt = resources.GetString("textEdit2.Properties.NullValuePrompt");
            this.textEdit2.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit16
            // 
            this.checkEdit16.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CustomField1Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit16, "checkEdit16");
            this.checkEdit16.Name = "checkEdit16";
            this.checkEdit16.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit16.Properties.AutoHeight")));
            this.checkEdit16.Properties.Caption = resources.GetString("checkEdit16.Properties.Caption");
            this.checkEdit16.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit21
            // 
            this.checkEdit21.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CustomField3Required", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit21, "checkEdit21");
            this.checkEdit21.Name = "checkEdit21";
            this.checkEdit21.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit21.Properties.AutoHeight")));
            this.checkEdit21.Properties.Caption = resources.GetString("checkEdit21.Properties.Caption");
            this.checkEdit21.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit20
            // 
            this.checkEdit20.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CustomField2Required", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit20, "checkEdit20");
            this.checkEdit20.Name = "checkEdit20";
            this.checkEdit20.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit20.Properties.AutoHeight")));
            this.checkEdit20.Properties.Caption = resources.GetString("checkEdit20.Properties.Caption");
            this.checkEdit20.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit18
            // 
            this.checkEdit18.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CustomField3Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit18, "checkEdit18");
            this.checkEdit18.Name = "checkEdit18";
            this.checkEdit18.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit18.Properties.AutoHeight")));
            this.checkEdit18.Properties.Caption = resources.GetString("checkEdit18.Properties.Caption");
            this.checkEdit18.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit17
            // 
            this.checkEdit17.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CustomField2Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit17, "checkEdit17");
            this.checkEdit17.Name = "checkEdit17";
            this.checkEdit17.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit17.Properties.AutoHeight")));
            this.checkEdit17.Properties.Caption = resources.GetString("checkEdit17.Properties.Caption");
            this.checkEdit17.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CustomField2Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textEdit3, "textEdit3");
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit3.Properties.AutoHeight")));
            this.textEdit3.Properties.Mask.EditMask = resources.GetString("textEdit3.Properties.Mask.EditMask");
            this.textEdit3.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit3.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit3.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit3.Properties.Mask.SaveLiteral")));
            this.textEdit3.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit3.Properties.Mask.ShowPlaceHolders")));
            this.textEdit3.Properties.NullValuePrompt = resources.GetString("textEdit3.Properties.NullValuePrompt");
            this.textEdit3.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CustomField3Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textEdit4, "textEdit4");
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit4.Properties.AutoHeight")));
            this.textEdit4.Properties.Mask.EditMask = resources.GetString("textEdit4.Properties.Mask.EditMask");
            this.textEdit4.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit4.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit4.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit4.Properties.Mask.SaveLiteral")));
            this.textEdit4.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit4.Properties.Mask.ShowPlaceHolders")));
            this.textEdit4.Properties.NullValuePrompt = resources.GetString("textEdit4.Properties.NullValuePrompt");
            this.textEdit4.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit33
            // 
            this.checkEdit33.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "MustHasCostumer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit33, "checkEdit33");
            this.checkEdit33.Name = "checkEdit33";
            this.checkEdit33.Properties.Caption = resources.GetString("checkEdit33.Properties.Caption");
            this.checkEdit33.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // chkAutoCuotasChecked
            // 
            this.chkAutoCuotasChecked.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AutoCuotasChecked", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkAutoCuotasChecked, "chkAutoCuotasChecked");
            this.chkAutoCuotasChecked.Name = "chkAutoCuotasChecked";
            this.chkAutoCuotasChecked.Properties.Caption = resources.GetString("chkAutoCuotasChecked.Properties.Caption");
            this.chkAutoCuotasChecked.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // chkSetInvoiceReadOnly
            // 
            this.chkSetInvoiceReadOnly.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "SetInvoiceReadOnly", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkSetInvoiceReadOnly, "chkSetInvoiceReadOnly");
            this.chkSetInvoiceReadOnly.Name = "chkSetInvoiceReadOnly";
            this.chkSetInvoiceReadOnly.Properties.Caption = resources.GetString("chkSetInvoiceReadOnly.Properties.Caption");
            this.chkSetInvoiceReadOnly.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // chkAllowAddLayaway
            // 
            this.chkAllowAddLayaway.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AllowAddLayaway", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkAllowAddLayaway, "chkAllowAddLayaway");
            this.chkAllowAddLayaway.Name = "chkAllowAddLayaway";
            this.chkAllowAddLayaway.Properties.Caption = resources.GetString("chkAllowAddLayaway.Properties.Caption");
            this.chkAllowAddLayaway.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // chkShowLayaway
            // 
            this.chkShowLayaway.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "SetShowLayaway", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkShowLayaway, "chkShowLayaway");
            this.chkShowLayaway.Name = "chkShowLayaway";
            this.chkShowLayaway.Properties.Caption = resources.GetString("chkShowLayaway.Properties.Caption");
            this.chkShowLayaway.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // chkAddValitationInvoiceNumberRO
            // 
            this.chkAddValitationInvoiceNumberRO.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AddValitationInvoiceNumberRO", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkAddValitationInvoiceNumberRO, "chkAddValitationInvoiceNumberRO");
            this.chkAddValitationInvoiceNumberRO.Name = "chkAddValitationInvoiceNumberRO";
            this.chkAddValitationInvoiceNumberRO.Properties.Caption = resources.GetString("chkAddValitationInvoiceNumberRO.Properties.Caption");
            this.chkAddValitationInvoiceNumberRO.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit29
            // 
            this.checkEdit29.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AllowVoidUnfulfilled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEdit29.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource1, "AllowVoidUnfulfilled_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit29, "checkEdit29");
            this.checkEdit29.Name = "checkEdit29";
            this.checkEdit29.Properties.Caption = resources.GetString("checkEdit29.Properties.Caption");
            this.checkEdit29.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // spinEdit2
            // 
            this.spinEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "InvoiceAllowEditDays", true));
            resources.ApplyResources(this.spinEdit2, "spinEdit2");
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEdit2.Properties.Buttons"))))});
            this.spinEdit2.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit30
            // 
            this.checkEdit30.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AllowEdit", true));
            resources.ApplyResources(this.checkEdit30, "checkEdit30");
            this.checkEdit30.Name = "checkEdit30";
            this.checkEdit30.Properties.Caption = resources.GetString("checkEdit30.Properties.Caption");
            this.checkEdit30.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // spinEdit1
            // 
            this.spinEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "InvoiceAllowVoidDays", true));
            this.spinEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource1, "AllowVoid", true));
            resources.ApplyResources(this.spinEdit1, "spinEdit1");
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEdit1.Properties.Buttons"))))});
            this.spinEdit1.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            // 
            // checkEdit13
            // 
            this.checkEdit13.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "AllowVoid", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.checkEdit13, "checkEdit13");
            this.checkEdit13.Name = "checkEdit13";
            this.checkEdit13.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit13.Properties.AutoHeight")));
            this.checkEdit13.Properties.Caption = resources.GetString("checkEdit13.Properties.Caption");
            this.checkEdit13.StyleController = this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
            this.checkEdit13.ToolTipController = this.toolTipController1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.checkEdit26item,
            this.checkEdit11item,
            this.checkEdit7item,
            this.checkEdit5item,
            this.checkEdit4item,
            this.checkEdit2item,
            this.checkEdit1item,
            this.tabbedControlGroup1,
            this.panelControl2item,
            this.checkEdit9item,
            this.checkEdit10item,
            this.checkEdit27item,
            this.textEdit5item,
            this.chkNegativeDiscountsitem,
            this.checkEdit8item,
            this.checkEdit24item,
            this.checkEdit6item,
            this.checkEdit3item,
            this.checkEdit14item,
            this.checkEdit12item,
            this.checkEdit28item,
            this.checkEdit25item,
            this.checkEdit23item,
            this.checkEdit22item,
            this.emptySpaceItem5,
            this.layoutControlGroup3,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.emptySpaceItem4,
            this.layoutControlItem11,
            this.layoutControlItem12});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(719, 800);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // checkEdit26item
            // 
            this.checkEdit26item.Control = this.checkEdit26;
            this.checkEdit26item.Location = new System.Drawing.Point(349, 58);
            this.checkEdit26item.Name = "checkEdit26item";
            this.checkEdit26item.Size = new System.Drawing.Size(350, 24);
            this.checkEdit26item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit26item.TextVisible = false;
            // 
            // checkEdit11item
            // 
            this.checkEdit11item.Control = this.checkEdit11;
            this.checkEdit11item.Location = new System.Drawing.Point(349, 106);
            this.checkEdit11item.Name = "checkEdit11item";
            this.checkEdit11item.Size = new System.Drawing.Size(350, 25);
            this.checkEdit11item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit11item.TextVisible = false;
            // 
            // checkEdit7item
            // 
            this.checkEdit7item.Control = this.checkEdit7;
            this.checkEdit7item.Location = new System.Drawing.Point(0, 0);
            this.checkEdit7item.Name = "checkEdit7item";
            this.checkEdit7item.Size = new System.Drawing.Size(349, 29);
            this.checkEdit7item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit7item.TextVisible = false;
            // 
            // checkEdit5item
            // 
            this.checkEdit5item.Control = this.checkEdit5;
            this.checkEdit5item.Location = new System.Drawing.Point(0, 131);
            this.checkEdit5item.Name = "checkEdit5item";
            this.checkEdit5item.Size = new System.Drawing.Size(349, 35);
            this.checkEdit5item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit5item.TextVisible = false;
            // 
            // checkEdit4item
            // 
            this.checkEdit4item.Control = this.checkEdit4;
            this.checkEdit4item.Location = new System.Drawing.Point(0, 82);
            this.checkEdit4item.Name = "checkEdit4item";
            this.checkEdit4item.Size = new System.Drawing.Size(349, 24);
            this.checkEdit4item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit4item.TextVisible = false;
            // 
            // checkEdit2item
            // 
            this.checkEdit2item.Control = this.checkEdit2;
            this.checkEdit2item.Location = new System.Drawing.Point(0, 58);
            this.checkEdit2item.Name = "checkEdit2item";
            this.checkEdit2item.Size = new System.Drawing.Size(349, 24);
            this.checkEdit2item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit2item.TextVisible = false;
            // 
            // checkEdit1item
            // 
            this.checkEdit1item.Control = this.checkEdit1;
            this.checkEdit1item.Location = new System.Drawing.Point(0, 29);
            this.checkEdit1item.Name = "checkEdit1item";
            this.checkEdit1item.Size = new System.Drawing.Size(349, 29);
            this.checkEdit1item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit1item.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 528);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.groupControl1item;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(699, 169);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.groupControl1item,
            this.layoutControlGroup2});
            // 
            // groupControl1item
            // 
            this.groupControl1item.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.checkEdit19item,
            this.textEdit2item,
            this.checkEdit16item,
            this.checkEdit21item,
            this.checkEdit20item,
            this.checkEdit18item,
            this.checkEdit17item,
            this.textEdit3item,
            this.textEdit4item,
            this.emptySpaceItem6});
            this.groupControl1item.Location = new System.Drawing.Point(0, 0);
            this.groupControl1item.Name = "groupControl1item";
            this.groupControl1item.Size = new System.Drawing.Size(675, 122);
            resources.ApplyResources(this.groupControl1item, "groupControl1item");
            // 
            // checkEdit19item
            // 
            this.checkEdit19item.Control = this.checkEdit19;
            this.checkEdit19item.Location = new System.Drawing.Point(450, 0);
            this.checkEdit19item.Name = "checkEdit19item";
            this.checkEdit19item.Size = new System.Drawing.Size(225, 50);
            resources.ApplyResources(this.checkEdit19item, "checkEdit19item");
            this.checkEdit19item.TextLocation = DevExpress.Utils.Locations.Top;
            this.checkEdit19item.TextSize = new System.Drawing.Size(176, 13);
            // 
            // textEdit2item
            // 
            this.textEdit2item.Control = this.textEdit2;
            this.textEdit2item.Location = new System.Drawing.Point(0, 0);
            this.textEdit2item.Name = "textEdit2item";
            this.textEdit2item.Size = new System.Drawing.Size(225, 50);
            resources.ApplyResources(this.textEdit2item, "textEdit2item");
            this.textEdit2item.TextLocation = DevExpress.Utils.Locations.Top;
            this.textEdit2item.TextSize = new System.Drawing.Size(176, 13);
            // 
            // checkEdit16item
            // 
            this.checkEdit16item.Control = this.checkEdit16;
            this.checkEdit16item.Location = new System.Drawing.Point(225, 0);
            this.checkEdit16item.Name = "checkEdit16item";
            this.checkEdit16item.Size = new System.Drawing.Size(225, 50);
            resources.ApplyResources(this.checkEdit16item, "checkEdit16item");
            this.checkEdit16item.TextLocation = DevExpress.Utils.Locations.Top;
            this.checkEdit16item.TextSize = new System.Drawing.Size(176, 13);
            // 
            // checkEdit21item
            // 
            this.checkEdit21item.Control = this.checkEdit21;
            this.checkEdit21item.Location = new System.Drawing.Point(450, 80);
            this.checkEdit21item.Name = "checkEdit21item";
            this.checkEdit21item.Size = new System.Drawing.Size(225, 30);
            this.checkEdit21item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit21item.TextVisible = false;
            // 
            // checkEdit20item
            // 
            this.checkEdit20item.Control = this.checkEdit20;
            this.checkEdit20item.Location = new System.Drawing.Point(450, 50);
            this.checkEdit20item.Name = "checkEdit20item";
            this.checkEdit20item.Size = new System.Drawing.Size(225, 30);
            this.checkEdit20item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit20item.TextVisible = false;
            // 
            // checkEdit18item
            // 
            this.checkEdit18item.Control = this.checkEdit18;
            this.checkEdit18item.Location = new System.Drawing.Point(225, 80);
            this.checkEdit18item.Name = "checkEdit18item";
            this.checkEdit18item.Size = new System.Drawing.Size(225, 30);
            this.checkEdit18item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit18item.TextVisible = false;
            // 
            // checkEdit17item
            // 
            this.checkEdit17item.Control = this.checkEdit17;
            this.checkEdit17item.Location = new System.Drawing.Point(225, 50);
            this.checkEdit17item.Name = "checkEdit17item";
            this.checkEdit17item.Size = new System.Drawing.Size(225, 30);
            this.checkEdit17item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit17item.TextVisible = false;
            // 
            // textEdit3item
            // 
            this.textEdit3item.Control = this.textEdit3;
            this.textEdit3item.Location = new System.Drawing.Point(0, 50);
            this.textEdit3item.Name = "textEdit3item";
            this.textEdit3item.Size = new System.Drawing.Size(225, 30);
            this.textEdit3item.TextSize = new System.Drawing.Size(0, 0);
            this.textEdit3item.TextVisible = false;
            // 
            // textEdit4item
            // 
            this.textEdit4item.Control = this.textEdit4;
            this.textEdit4item.Location = new System.Drawing.Point(0, 80);
            this.textEdit4item.Name = "textEdit4item";
            this.textEdit4item.Size = new System.Drawing.Size(225, 30);
            this.textEdit4item.TextSize = new System.Drawing.Size(0, 0);
            this.textEdit4item.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 110);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(675, 12);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.checkEdit13item,
            this.emptySpaceItem7,
            this.layoutControlItem2,
            this.emptySpaceItem8,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.emptySpaceItem9,
            this.emptySpaceItem10,
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(675, 122);
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            // 
            // checkEdit13item
            // 
            this.checkEdit13item.Control = this.checkEdit13;
            this.checkEdit13item.Location = new System.Drawing.Point(0, 0);
            this.checkEdit13item.Name = "checkEdit13item";
            this.checkEdit13item.Size = new System.Drawing.Size(337, 24);
            this.checkEdit13item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit13item.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(675, 26);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.spinEdit1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(337, 24);
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(176, 13);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(337, 24);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(338, 24);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEdit30;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(337, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.spinEdit2;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(337, 24);
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(176, 13);
            this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(337, 72);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(338, 24);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.Location = new System.Drawing.Point(337, 48);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(338, 24);
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEdit29;
            this.layoutControlItem1.Location = new System.Drawing.Point(337, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(338, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // panelControl2item
            // 
            this.panelControl2item.Control = this.panelControl2;
            this.panelControl2item.Location = new System.Drawing.Point(0, 697);
            this.panelControl2item.Name = "panelControl2item";
            this.panelControl2item.Size = new System.Drawing.Size(699, 83);
            this.panelControl2item.TextSize = new System.Drawing.Size(0, 0);
            this.panelControl2item.TextVisible = false;
            // 
            // checkEdit9item
            // 
            this.checkEdit9item.Control = this.checkEdit9;
            this.checkEdit9item.Location = new System.Drawing.Point(349, 0);
            this.checkEdit9item.Name = "checkEdit9item";
            this.checkEdit9item.Size = new System.Drawing.Size(350, 29);
            this.checkEdit9item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit9item.TextVisible = false;
            // 
            // checkEdit10item
            // 
            this.checkEdit10item.Control = this.checkEdit10;
            this.checkEdit10item.Location = new System.Drawing.Point(349, 29);
            this.checkEdit10item.Name = "checkEdit10item";
            this.checkEdit10item.Size = new System.Drawing.Size(350, 29);
            this.checkEdit10item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit10item.TextVisible = false;
            // 
            // checkEdit27item
            // 
            this.checkEdit27item.Control = this.checkEdit27;
            this.checkEdit27item.Location = new System.Drawing.Point(0, 275);
            this.checkEdit27item.Name = "checkEdit27item";
            this.checkEdit27item.Size = new System.Drawing.Size(188, 38);
            this.checkEdit27item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit27item.TextVisible = false;
            // 
            // textEdit5item
            // 
            this.textEdit5item.Control = this.textEdit5;
            this.textEdit5item.Location = new System.Drawing.Point(188, 275);
            this.textEdit5item.Name = "textEdit5item";
            this.textEdit5item.Size = new System.Drawing.Size(242, 38);
            resources.ApplyResources(this.textEdit5item, "textEdit5item");
            this.textEdit5item.TextLocation = DevExpress.Utils.Locations.Left;
            this.textEdit5item.TextSize = new System.Drawing.Size(176, 13);
            // 
            // chkNegativeDiscountsitem
            // 
            this.chkNegativeDiscountsitem.Control = this.chkNegativeDiscounts;
            this.chkNegativeDiscountsitem.Location = new System.Drawing.Point(0, 166);
            this.chkNegativeDiscountsitem.Name = "chkNegativeDiscountsitem";
            this.chkNegativeDiscountsitem.Size = new System.Drawing.Size(349, 30);
            this.chkNegativeDiscountsitem.TextSize = new System.Drawing.Size(0, 0);
            this.chkNegativeDiscountsitem.TextVisible = false;
            // 
            // checkEdit8item
            // 
            this.checkEdit8item.Control = this.checkEdit8;
            this.checkEdit8item.Location = new System.Drawing.Point(0, 251);
            this.checkEdit8item.Name = "checkEdit8item";
            this.checkEdit8item.Size = new System.Drawing.Size(233, 24);
            this.checkEdit8item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit8item.TextVisible = false;
            // 
            // checkEdit24item
            // 
            this.checkEdit24item.Control = this.checkEdit24;
            this.checkEdit24item.Location = new System.Drawing.Point(0, 196);
            this.checkEdit24item.Name = "checkEdit24item";
            this.checkEdit24item.Size = new System.Drawing.Size(349, 29);
            this.checkEdit24item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit24item.TextVisible = false;
            // 
            // checkEdit6item
            // 
            this.checkEdit6item.Control = this.checkEdit6;
            this.checkEdit6item.Location = new System.Drawing.Point(0, 225);
            this.checkEdit6item.Name = "checkEdit6item";
            this.checkEdit6item.Size = new System.Drawing.Size(362, 26);
            this.checkEdit6item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit6item.TextVisible = false;
            // 
            // checkEdit3item
            // 
            this.checkEdit3item.Control = this.checkEdit3;
            this.checkEdit3item.Location = new System.Drawing.Point(349, 166);
            this.checkEdit3item.Name = "checkEdit3item";
            this.checkEdit3item.Size = new System.Drawing.Size(350, 30);
            this.checkEdit3item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit3item.TextVisible = false;
            // 
            // checkEdit14item
            // 
            this.checkEdit14item.Control = this.checkEdit14;
            this.checkEdit14item.Location = new System.Drawing.Point(0, 106);
            this.checkEdit14item.Name = "checkEdit14item";
            this.checkEdit14item.Size = new System.Drawing.Size(349, 25);
            this.checkEdit14item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit14item.TextVisible = false;
            // 
            // checkEdit12item
            // 
            this.checkEdit12item.Control = this.checkEdit12;
            this.checkEdit12item.Location = new System.Drawing.Point(349, 131);
            this.checkEdit12item.Name = "checkEdit12item";
            this.checkEdit12item.Size = new System.Drawing.Size(350, 35);
            this.checkEdit12item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit12item.TextVisible = false;
            // 
            // checkEdit28item
            // 
            this.checkEdit28item.Control = this.checkEdit28;
            this.checkEdit28item.Location = new System.Drawing.Point(349, 82);
            this.checkEdit28item.Name = "checkEdit28item";
            this.checkEdit28item.Size = new System.Drawing.Size(350, 24);
            this.checkEdit28item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit28item.TextVisible = false;
            // 
            // checkEdit25item
            // 
            this.checkEdit25item.Control = this.checkEdit25;
            this.checkEdit25item.Location = new System.Drawing.Point(349, 196);
            this.checkEdit25item.Name = "checkEdit25item";
            this.checkEdit25item.Size = new System.Drawing.Size(350, 29);
            this.checkEdit25item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit25item.TextVisible = false;
            // 
            // checkEdit23item
            // 
            this.checkEdit23item.Control = this.checkEdit23;
            this.checkEdit23item.Location = new System.Drawing.Point(362, 225);
            this.checkEdit23item.Name = "checkEdit23item";
            this.checkEdit23item.Size = new System.Drawing.Size(337, 26);
            this.checkEdit23item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit23item.TextVisible = false;
            // 
            // checkEdit22item
            // 
            this.checkEdit22item.Control = this.checkEdit22;
            this.checkEdit22item.Location = new System.Drawing.Point(466, 251);
            this.checkEdit22item.Name = "checkEdit22item";
            this.checkEdit22item.Size = new System.Drawing.Size(233, 24);
            this.checkEdit22item.TextSize = new System.Drawing.Size(0, 0);
            this.checkEdit22item.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 518);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(699, 10);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.checkEdit15item,
            this.textEdit1item,
            this.emptySpaceItem3,
            this.emptySpaceItem2});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 430);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(699, 88);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // checkEdit15item
            // 
            this.checkEdit15item.Control = this.checkEdit15;
            this.checkEdit15item.Location = new System.Drawing.Point(0, 0);
            this.checkEdit15item.Name = "checkEdit15item";
            this.checkEdit15item.Size = new System.Drawing.Size(225, 64);
            resources.ApplyResources(this.checkEdit15item, "checkEdit15item");
            this.checkEdit15item.TextLocation = DevExpress.Utils.Locations.Right;
            this.checkEdit15item.TextSize = new System.Drawing.Size(176, 13);
            // 
            // textEdit1item
            // 
            this.textEdit1item.Control = this.textEdit1;
            this.textEdit1item.Location = new System.Drawing.Point(225, 18);
            this.textEdit1item.Name = "textEdit1item";
            this.textEdit1item.Size = new System.Drawing.Size(225, 46);
            this.textEdit1item.TextSize = new System.Drawing.Size(0, 0);
            this.textEdit1item.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(450, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(225, 64);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(225, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(225, 18);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(598, 275);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(101, 38);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEdit31;
            this.layoutControlItem4.Location = new System.Drawing.Point(430, 275);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(168, 38);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEdit32;
            this.layoutControlItem6.Location = new System.Drawing.Point(233, 251);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit33;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 313);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(349, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chkAutoCuotasChecked;
            this.layoutControlItem8.Location = new System.Drawing.Point(349, 313);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkSetInvoiceReadOnly;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 337);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(699, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.chkAllowAddLayaway;
            this.layoutControlItem10.Location = new System.Drawing.Point(349, 361);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 409);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(699, 21);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.chkShowLayaway;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 361);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(349, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.chkAddValitationInvoiceNumberRO;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 385);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(699, 24);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // MiscInvoiceSettingsPropertyPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout);
            this.Name = "MiscInvoiceSettingsPropertyPage";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout)).EndInit();
            this.BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit31.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNegativeDiscounts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit28.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit27.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit26.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit25.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit24.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit23.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit33.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCuotasChecked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetInvoiceReadOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowAddLayaway.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLayaway.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddValitationInvoiceNumberRO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit29.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit30.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit26item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit19item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit16item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit21item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit20item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit18item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit17item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit13item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit27item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNegativeDiscountsitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit24item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit14item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit28item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit25item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit23item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit22item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.CheckEdit checkEdit12;
        private DevExpress.XtraEditors.CheckEdit checkEdit13;
        private DevExpress.XtraEditors.CheckEdit checkEdit14;
        private DevExpress.XtraEditors.CheckEdit checkEdit15;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit16;
        private DevExpress.XtraEditors.CheckEdit checkEdit18;
        private DevExpress.XtraEditors.CheckEdit checkEdit17;
        private DevExpress.XtraEditors.CheckEdit checkEdit21;
        private DevExpress.XtraEditors.CheckEdit checkEdit20;
        private DevExpress.XtraEditors.CheckEdit checkEdit19;
        private DevExpress.XtraEditors.CheckEdit checkEdit22;
        private DevExpress.XtraEditors.CheckEdit checkEdit23;
        private DevExpress.XtraEditors.CheckEdit checkEdit24;
        private DevExpress.XtraEditors.CheckEdit checkEdit25;
        private DevExpress.XtraEditors.CheckEdit checkEdit26;
        private DevExpress.XtraEditors.CheckEdit checkEdit27;
        private DevExpress.XtraEditors.SpinEdit textEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit28;
        private DevExpress.XtraEditors.CheckEdit chkNegativeDiscounts;
        private DevExpress.XtraLayout.LayoutControl BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit15item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit28item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit26item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit12item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit11item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit7item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit6item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit5item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit4item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit2item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit1item;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup groupControl1item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit19item;
        private DevExpress.XtraLayout.LayoutControlItem textEdit2item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit16item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit21item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit20item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit18item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit17item;
        private DevExpress.XtraLayout.LayoutControlItem textEdit3item;
        private DevExpress.XtraLayout.LayoutControlItem textEdit4item;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit13item;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem panelControl2item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit9item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit10item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit3item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit27item;
        private DevExpress.XtraLayout.LayoutControlItem textEdit5item;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit14item;
        private DevExpress.XtraLayout.LayoutControlItem chkNegativeDiscountsitem;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit8item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit22item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit23item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit24item;
        private DevExpress.XtraLayout.LayoutControlItem checkEdit25item;
        private DevExpress.XtraLayout.LayoutControlItem textEdit1item;
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit30;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraEditors.CheckEdit checkEdit29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.CheckEdit checkEdit31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEdit33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit chkAutoCuotasChecked;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit chkSetInvoiceReadOnly;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.CheckEdit chkAllowAddLayaway;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit chkShowLayaway;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit chkAddValitationInvoiceNumberRO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    }
}
