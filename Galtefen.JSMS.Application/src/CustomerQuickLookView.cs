/*
 * Shows a customer's name, primary address, three phone numbers and e-mail in a DevExpress layout
 * control. selectionChanged casts the selection to Customer and passes it to refreshData. For a
 * non-null argument, refreshData first reads the system.formatUSPhone setting through a nested
 * unit of work on the customer's session, which may remove the phone masks. It then copies the
 * customer's masked values into the editors. A null or non-Customer selection clears every field
 * instead. The constructor runs InitializeComponent, which builds the editors and layout from
 * resources and must finish before any refresh.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Application.Framework.Views;

namespace Galtefen.JSMS.Application
{
    /// <summary>
    /// Read-only quick-look panel for a Customer. Every editor is ReadOnly, and refreshData only
    /// fills them in.
    /// </summary>
    public class CustomerQuickLookView : UserControlView, IDetailView
    {
        /// <summary>
        /// Holds all six editors and is set as their StyleController, so they share its appearance
        /// settings.
        /// </summary>
        internal LayoutControl layoutControl1;

        /// <summary>
        /// These editors are written only by refreshData; the three phone editors may also lose
        /// their resource-defined masks there.
        /// </summary>
        private TextEdit txtEMail;
        private TextEdit txtPrimaryAddress;
        private TextEdit txtWorkPhone;
        private TextEdit txtCellPhone;
        private TextEdit txtHomePhone;
        private TextEdit txtFullName;

        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem5;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem layoutControlItem6;
        private GroupControl groupControl1;
        private EmptySpaceItem emptySpaceItem3;

        public void refreshData(object obj)
        {
            if (obj != null)
            {
                // A missing setting row yields null through the ?. operator instead of throwing.
                var value = (obj as Business.Model.Customer).Session.BeginNestedUnitOfWork().Query<SystemSetting>()
                    .FirstOrDefault(s => s.setting == "system.formatUSPhone")?.value;
                // ToString accepts a setting stored as any type whose text reads True or False;
                // null becomes an empty string.
                var formatCellphone = value?.ToString() ?? "";

                // Only an explicit false strips the phone masks. A missing or empty setting keeps
                // the designer masks, and a value that is not "True" or "False" makes
                // Convert.ToBoolean throw. Masks are never put back, so once removed they stay off
                // for this control's lifetime.
                if (!string.IsNullOrEmpty(formatCellphone) &&
                    !Convert.ToBoolean(formatCellphone))
                {
                    txtHomePhone.Properties.Mask.UseMaskAsDisplayFormat = false;
                    txtHomePhone.Properties.Mask.EditMask = "";
                    txtHomePhone.Properties.Mask.MaskType = MaskType.None;

                    txtCellPhone.Properties.Mask.UseMaskAsDisplayFormat = false;
                    txtCellPhone.Properties.Mask.EditMask = "";
                    txtCellPhone.Properties.Mask.MaskType = MaskType.None;

                    txtWorkPhone.Properties.Mask.UseMaskAsDisplayFormat = false;
                    txtWorkPhone.Properties.Mask.EditMask = "";
                    txtWorkPhone.Properties.Mask.MaskType = MaskType.None;
                }
            }

            // The pattern match also rejects null, so a null argument skips both the settings
            // lookup above and this branch.
            if (obj is Business.Model.Customer item)
            {
                // Phone and e-mail fields are cleared first so a customer without them doesn't
                // show the previous customer's values.
                txtCellPhone.Text = "";
                txtHomePhone.Text = "";
                txtWorkPhone.Text = "";
                txtEMail.Text = "";
                // Full name needs no clearing step because it is always assigned here.
                txtFullName.Text = item.fullName;

                if (item.primaryAddress != null)
                {
                    txtPrimaryAddress.Text = item.maskAddress;
                }
                else
                {
                    txtPrimaryAddress.Text = "";
                }

                // With no phone numbers the masked getters are never read, and all three phone
                // editors keep the empty text set above.
                if (item.phoneNumbers.Count != 0)
                {
                    // If a getter throws, the fields assigned before it keep their values and the
                    // rest stay empty.
                    try
                    {
                        txtHomePhone.Text = item.maskHomePhone;
                        txtCellPhone.Text = item.maskCellPhone;
                        txtWorkPhone.Text = item.maskWorkPhone;
                    }
                    catch
                    {
                    }
                }

                // A null email leaves the e-mail editor blank from the clearing step.
                if (item.email != null)
                    txtEMail.Text = item.maskEmail;
            }
            else
            {
                // The masks keep whatever state the last refresh left; only the text is blanked.
                txtFullName.Text = "";
                txtPrimaryAddress.Text = "";
                txtCellPhone.Text = "";
                txtHomePhone.Text = "";
                txtWorkPhone.Text = "";
                txtEMail.Text = "";
            }
        }

        /// <summary>
        /// refreshData dereferences the editor fields, so it cannot run before this constructor has
        /// finished.
        /// </summary>
        public CustomerQuickLookView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each component is bracketed by BeginInit/EndInit and SuspendLayout/ResumeLayout, so the
        /// resource values apply as one batch. The phone masks loaded here are the ones refreshData
        /// may strip. Rows: name spans the full 978-pixel width at y 0; home, cell and work phones
        /// share y 24 (340 + 303 + 335 = 978); address sits at y 48 beside a spacer; e-mail is at y
        /// 72; and a 134-high spacer fills the rest of the 250-pixel group.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerQuickLookView));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.txtEMail = new DevExpress.XtraEditors.TextEdit();
            this.txtPrimaryAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtWorkPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtCellPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtHomePhone = new DevExpress.XtraEditors.TextEdit();
            this.txtFullName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCellPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.txtEMail);
            this.layoutControl1.Controls.Add(this.txtPrimaryAddress);
            this.layoutControl1.Controls.Add(this.txtWorkPhone);
            this.layoutControl1.Controls.Add(this.txtCellPhone);
            this.layoutControl1.Controls.Add(this.txtHomePhone);
            this.layoutControl1.Controls.Add(this.txtFullName);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.OptionsPrint.AppearanceGroupCaption.FontSizeDelta = ((int)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceGroupCaption.FontSizeDelta")));
            this.layoutControl1.OptionsPrint.AppearanceGroupCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceGroupCaption.FontStyleDelta")));
            this.layoutControl1.OptionsPrint.AppearanceGroupCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceGroupCaption.GradientMode")));
            this.layoutControl1.OptionsPrint.AppearanceGroupCaption.Image = ((System.Drawing.Image)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceGroupCaption.Image")));
            this.layoutControl1.OptionsPrint.AppearanceItemCaption.FontSizeDelta = ((int)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceItemCaption.FontSizeDelta")));
            this.layoutControl1.OptionsPrint.AppearanceItemCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceItemCaption.FontStyleDelta")));
            this.layoutControl1.OptionsPrint.AppearanceItemCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceItemCaption.GradientMode")));
            this.layoutControl1.OptionsPrint.AppearanceItemCaption.Image = ((System.Drawing.Image)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceItemCaption.Image")));
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.FontSizeDelta = ((int)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutGroupCaption.FontSizeDelta")));
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutGroupCaption.FontStyleDelta")));
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutGroupCaption.GradientMode")));
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Image = ((System.Drawing.Image)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutGroupCaption.Image")));
            this.layoutControl1.Appearance.DisabledLayoutItem.FontSizeDelta = ((int)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutItem.FontSizeDelta")));
            this.layoutControl1.Appearance.DisabledLayoutItem.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutItem.FontStyleDelta")));
            this.layoutControl1.Appearance.DisabledLayoutItem.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutItem.GradientMode")));
            this.layoutControl1.Appearance.DisabledLayoutItem.Image = ((System.Drawing.Image)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutItem.Image")));
            // 
            // txtEMail
            // 
            resources.ApplyResources(this.txtEMail, "txtEMail");
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Properties.AccessibleDescription = resources.GetString("txtEMail.Properties.AccessibleDescription");
            this.txtEMail.Properties.AccessibleName = resources.GetString("txtEMail.Properties.AccessibleName");
            this.txtEMail.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEMail.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtEMail.Properties.Appearance.FontSizeDelta")));
            this.txtEMail.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtEMail.Properties.Appearance.FontStyleDelta")));
            this.txtEMail.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtEMail.Properties.Appearance.GradientMode")));
            this.txtEMail.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtEMail.Properties.Appearance.Image")));
            this.txtEMail.Properties.Appearance.Options.UseBackColor = true;
            this.txtEMail.Properties.AutoHeight = ((bool)(resources.GetObject("txtEMail.Properties.AutoHeight")));
            this.txtEMail.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtEMail.Properties.Mask.AutoComplete")));
            this.txtEMail.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtEMail.Properties.Mask.BeepOnError")));
            this.txtEMail.Properties.Mask.EditMask = resources.GetString("txtEMail.Properties.Mask.EditMask");
            this.txtEMail.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtEMail.Properties.Mask.IgnoreMaskBlank")));
            this.txtEMail.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtEMail.Properties.Mask.MaskType")));
            this.txtEMail.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtEMail.Properties.Mask.PlaceHolder")));
            this.txtEMail.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtEMail.Properties.Mask.SaveLiteral")));
            this.txtEMail.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtEMail.Properties.Mask.ShowPlaceHolders")));
            this.txtEMail.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtEMail.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtEMail.Properties.NullValuePrompt = resources.GetString("txtEMail.Properties.NullValuePrompt");
            this.txtEMail.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtEMail.Properties.NullValuePromptShowForEmptyValue")));
            this.txtEMail.Properties.ReadOnly = true;
            this.txtEMail.StyleController = this.layoutControl1;
            // 
            // txtPrimaryAddress
            // 
            resources.ApplyResources(this.txtPrimaryAddress, "txtPrimaryAddress");
            this.txtPrimaryAddress.Name = "txtPrimaryAddress";
            this.txtPrimaryAddress.Properties.AccessibleDescription = resources.GetString("txtPrimaryAddress.Properties.AccessibleDescription");
            this.txtPrimaryAddress.Properties.AccessibleName = resources.GetString("txtPrimaryAddress.Properties.AccessibleName");
            this.txtPrimaryAddress.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPrimaryAddress.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtPrimaryAddress.Properties.Appearance.FontSizeDelta")));
            this.txtPrimaryAddress.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtPrimaryAddress.Properties.Appearance.FontStyleDelta")));
            this.txtPrimaryAddress.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPrimaryAddress.Properties.Appearance.GradientMode")));
            this.txtPrimaryAddress.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtPrimaryAddress.Properties.Appearance.Image")));
            this.txtPrimaryAddress.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrimaryAddress.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrimaryAddress.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txtPrimaryAddress.Properties.AutoHeight = ((bool)(resources.GetObject("txtPrimaryAddress.Properties.AutoHeight")));
            this.txtPrimaryAddress.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPrimaryAddress.Properties.Mask.AutoComplete")));
            this.txtPrimaryAddress.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPrimaryAddress.Properties.Mask.BeepOnError")));
            this.txtPrimaryAddress.Properties.Mask.EditMask = resources.GetString("txtPrimaryAddress.Properties.Mask.EditMask");
            this.txtPrimaryAddress.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPrimaryAddress.Properties.Mask.IgnoreMaskBlank")));
            this.txtPrimaryAddress.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPrimaryAddress.Properties.Mask.MaskType")));
            this.txtPrimaryAddress.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPrimaryAddress.Properties.Mask.PlaceHolder")));
            this.txtPrimaryAddress.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPrimaryAddress.Properties.Mask.SaveLiteral")));
            this.txtPrimaryAddress.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPrimaryAddress.Properties.Mask.ShowPlaceHolders")));
            this.txtPrimaryAddress.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPrimaryAddress.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPrimaryAddress.Properties.NullValuePrompt = resources.GetString("txtPrimaryAddress.Properties.NullValuePrompt");
            this.txtPrimaryAddress.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPrimaryAddress.Properties.NullValuePromptShowForEmptyValue")));
            this.txtPrimaryAddress.Properties.ReadOnly = true;
            this.txtPrimaryAddress.StyleController = this.layoutControl1;
            // 
            // txtWorkPhone
            // 
            resources.ApplyResources(this.txtWorkPhone, "txtWorkPhone");
            this.txtWorkPhone.Name = "txtWorkPhone";
            this.txtWorkPhone.Properties.AccessibleDescription = resources.GetString("txtWorkPhone.Properties.AccessibleDescription");
            this.txtWorkPhone.Properties.AccessibleName = resources.GetString("txtWorkPhone.Properties.AccessibleName");
            this.txtWorkPhone.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtWorkPhone.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtWorkPhone.Properties.Appearance.FontSizeDelta")));
            this.txtWorkPhone.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtWorkPhone.Properties.Appearance.FontStyleDelta")));
            this.txtWorkPhone.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtWorkPhone.Properties.Appearance.GradientMode")));
            this.txtWorkPhone.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtWorkPhone.Properties.Appearance.Image")));
            this.txtWorkPhone.Properties.Appearance.Options.UseBackColor = true;
            this.txtWorkPhone.Properties.AutoHeight = ((bool)(resources.GetObject("txtWorkPhone.Properties.AutoHeight")));
            this.txtWorkPhone.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtWorkPhone.Properties.Mask.AutoComplete")));
            this.txtWorkPhone.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtWorkPhone.Properties.Mask.BeepOnError")));
            this.txtWorkPhone.Properties.Mask.EditMask = resources.GetString("txtWorkPhone.Properties.Mask.EditMask");
            this.txtWorkPhone.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtWorkPhone.Properties.Mask.IgnoreMaskBlank")));
            this.txtWorkPhone.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtWorkPhone.Properties.Mask.MaskType")));
            this.txtWorkPhone.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtWorkPhone.Properties.Mask.PlaceHolder")));
            this.txtWorkPhone.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtWorkPhone.Properties.Mask.SaveLiteral")));
            this.txtWorkPhone.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtWorkPhone.Properties.Mask.ShowPlaceHolders")));
            this.txtWorkPhone.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtWorkPhone.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtWorkPhone.Properties.NullValuePrompt = resources.GetString("txtWorkPhone.Properties.NullValuePrompt");
            this.txtWorkPhone.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtWorkPhone.Properties.NullValuePromptShowForEmptyValue")));
            this.txtWorkPhone.Properties.ReadOnly = true;
            this.txtWorkPhone.StyleController = this.layoutControl1;
            // 
            // txtCellPhone
            // 
            resources.ApplyResources(this.txtCellPhone, "txtCellPhone");
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Properties.AccessibleDescription = resources.GetString("txtCellPhone.Properties.AccessibleDescription");
            this.txtCellPhone.Properties.AccessibleName = resources.GetString("txtCellPhone.Properties.AccessibleName");
            this.txtCellPhone.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtCellPhone.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtCellPhone.Properties.Appearance.FontSizeDelta")));
            this.txtCellPhone.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtCellPhone.Properties.Appearance.FontStyleDelta")));
            this.txtCellPhone.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtCellPhone.Properties.Appearance.GradientMode")));
            this.txtCellPhone.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtCellPhone.Properties.Appearance.Image")));
            this.txtCellPhone.Properties.Appearance.Options.UseBackColor = true;
            this.txtCellPhone.Properties.AutoHeight = ((bool)(resources.GetObject("txtCellPhone.Properties.AutoHeight")));
            this.txtCellPhone.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCellPhone.Properties.Mask.AutoComplete")));
            this.txtCellPhone.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCellPhone.Properties.Mask.BeepOnError")));
            this.txtCellPhone.Properties.Mask.EditMask = resources.GetString("txtCellPhone.Properties.Mask.EditMask");
            this.txtCellPhone.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCellPhone.Properties.Mask.IgnoreMaskBlank")));
            this.txtCellPhone.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCellPhone.Properties.Mask.MaskType")));
            this.txtCellPhone.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCellPhone.Properties.Mask.PlaceHolder")));
            this.txtCellPhone.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCellPhone.Properties.Mask.SaveLiteral")));
            this.txtCellPhone.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCellPhone.Properties.Mask.ShowPlaceHolders")));
            this.txtCellPhone.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCellPhone.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCellPhone.Properties.NullValuePrompt = resources.GetString("txtCellPhone.Properties.NullValuePrompt");
            this.txtCellPhone.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCellPhone.Properties.NullValuePromptShowForEmptyValue")));
            this.txtCellPhone.Properties.ReadOnly = true;
            this.txtCellPhone.StyleController = this.layoutControl1;
            // 
            // txtHomePhone
            // 
            resources.ApplyResources(this.txtHomePhone, "txtHomePhone");
            this.txtHomePhone.Name = "txtHomePhone";
            this.txtHomePhone.Properties.AccessibleDescription = resources.GetString("txtHomePhone.Properties.AccessibleDescription");
            this.txtHomePhone.Properties.AccessibleName = resources.GetString("txtHomePhone.Properties.AccessibleName");
            this.txtHomePhone.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtHomePhone.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtHomePhone.Properties.Appearance.FontSizeDelta")));
            this.txtHomePhone.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtHomePhone.Properties.Appearance.FontStyleDelta")));
            this.txtHomePhone.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtHomePhone.Properties.Appearance.GradientMode")));
            this.txtHomePhone.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtHomePhone.Properties.Appearance.Image")));
            this.txtHomePhone.Properties.Appearance.Options.UseBackColor = true;
            this.txtHomePhone.Properties.AutoHeight = ((bool)(resources.GetObject("txtHomePhone.Properties.AutoHeight")));
            this.txtHomePhone.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtHomePhone.Properties.Mask.AutoComplete")));
            this.txtHomePhone.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtHomePhone.Properties.Mask.BeepOnError")));
            this.txtHomePhone.Properties.Mask.EditMask = resources.GetString("txtHomePhone.Properties.Mask.EditMask");
            this.txtHomePhone.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtHomePhone.Properties.Mask.IgnoreMaskBlank")));
            this.txtHomePhone.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtHomePhone.Properties.Mask.MaskType")));
            this.txtHomePhone.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtHomePhone.Properties.Mask.PlaceHolder")));
            this.txtHomePhone.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtHomePhone.Properties.Mask.SaveLiteral")));
            this.txtHomePhone.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtHomePhone.Properties.Mask.ShowPlaceHolders")));
            this.txtHomePhone.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtHomePhone.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtHomePhone.Properties.NullValuePrompt = resources.GetString("txtHomePhone.Properties.NullValuePrompt");
            this.txtHomePhone.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtHomePhone.Properties.NullValuePromptShowForEmptyValue")));
            this.txtHomePhone.Properties.ReadOnly = true;
            this.txtHomePhone.StyleController = this.layoutControl1;
            // 
            // txtFullName
            // 
            resources.ApplyResources(this.txtFullName, "txtFullName");
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.AccessibleDescription = resources.GetString("txtFullName.Properties.AccessibleDescription");
            this.txtFullName.Properties.AccessibleName = resources.GetString("txtFullName.Properties.AccessibleName");
            this.txtFullName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtFullName.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtFullName.Properties.Appearance.FontSizeDelta")));
            this.txtFullName.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtFullName.Properties.Appearance.FontStyleDelta")));
            this.txtFullName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtFullName.Properties.Appearance.GradientMode")));
            this.txtFullName.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtFullName.Properties.Appearance.Image")));
            this.txtFullName.Properties.Appearance.Options.UseBackColor = true;
            this.txtFullName.Properties.AutoHeight = ((bool)(resources.GetObject("txtFullName.Properties.AutoHeight")));
            this.txtFullName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFullName.Properties.Mask.AutoComplete")));
            this.txtFullName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFullName.Properties.Mask.BeepOnError")));
            this.txtFullName.Properties.Mask.EditMask = resources.GetString("txtFullName.Properties.Mask.EditMask");
            this.txtFullName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFullName.Properties.Mask.IgnoreMaskBlank")));
            this.txtFullName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFullName.Properties.Mask.MaskType")));
            this.txtFullName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFullName.Properties.Mask.PlaceHolder")));
            this.txtFullName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFullName.Properties.Mask.SaveLiteral")));
            this.txtFullName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFullName.Properties.Mask.ShowPlaceHolders")));
            this.txtFullName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFullName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFullName.Properties.NullValuePrompt = resources.GetString("txtFullName.Properties.NullValuePrompt");
            this.txtFullName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFullName.Properties.NullValuePromptShowForEmptyValue")));
            this.txtFullName.Properties.ReadOnly = true;
            this.txtFullName.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.BackgroundImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup1.BackgroundImageOptions.ImageIndex")));
            this.layoutControlGroup1.CaptionImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.ImageIndex")));
            this.layoutControlGroup1.ContentImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup1.ContentImageOptions.ImageIndex")));
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(998, 250);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.BackgroundImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup2.BackgroundImageOptions.ImageIndex")));
            this.layoutControlGroup2.CaptionImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.ImageIndex")));
            this.layoutControlGroup2.ContentImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup2.ContentImageOptions.ImageIndex")));
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.emptySpaceItem2,
            this.layoutControlItem6,
            this.emptySpaceItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(998, 250);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Control = this.txtFullName;
            this.layoutControlItem1.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem1.ImageOptions.ImageIndex")));
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(978, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem2
            // 
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Control = this.txtHomePhone;
            this.layoutControlItem2.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem2.ImageOptions.ImageIndex")));
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(340, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem3
            // 
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Control = this.txtCellPhone;
            this.layoutControlItem3.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem3.ImageOptions.ImageIndex")));
            this.layoutControlItem3.Location = new System.Drawing.Point(340, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(303, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem4
            // 
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Control = this.txtWorkPhone;
            this.layoutControlItem4.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem4.ImageOptions.ImageIndex")));
            this.layoutControlItem4.Location = new System.Drawing.Point(643, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(335, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(102, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(642, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(336, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Control = this.txtPrimaryAddress;
            this.layoutControlItem5.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem5.ImageOptions.ImageIndex")));
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(642, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(102, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(978, 134);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Control = this.txtEMail;
            this.layoutControlItem6.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem6.ImageOptions.ImageIndex")));
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(393, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(102, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(393, 72);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(585, 24);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.CaptionImageOptions.ImageIndex = ((int)(resources.GetObject("groupControl1.CaptionImageOptions.ImageIndex")));
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // CustomerQuickLookView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupControl1);
            this.Name = "CustomerQuickLookView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCellPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public void selectionChanged(object newSelection)
        {
            // Any non-Customer selection becomes null here, so refreshData skips the settings
            // lookup and takes its else branch.
            refreshData(newSelection as Business.Model.Customer);
        }
    }
}
