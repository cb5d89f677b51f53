/*
 * Shows a dialog with an invoice payment's recorded tender details on one side and a set of fields
 * for a replacement tender on the other. The constructor gives PaymentTypeChangeFormViewModel the
 * culture service and the payment, fills both tree lookups from its AllTenderTypes, binds each
 * editor to a view model property and decides which editors accept input. Save calls SaveChanges
 * on the view model and reports OK to the caller, while Cancel closes without saving. Everything
 * after the event handlers is designer layout, and the constructor adjusts several of those
 * settings at runtime.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Localization;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    /// <summary>
    /// The form holds no payment data of its own apart from _viewModel. Editors read and write that
    /// view model only through the bindings set in the constructor.
    /// </summary>
    public  class PaymentTypeChangeForm : BaseForm
    {
        /// <summary>
        /// Created along with the form and kept for its whole life. Init is given the payment, and
        /// SaveChanges later acts on whatever the bindings have written into the view model.
        /// </summary>
        private PaymentTypeChangeFormViewModel _viewModel = new PaymentTypeChangeFormViewModel();

        
        /// <summary>
        /// The steps run in a fixed order: build the controls, prepare the view model, load the
        /// lookups, then bind and set read-only flags.
        /// </summary>
        public PaymentTypeChangeForm(InvoicePayment invoicePayment)
        {
            // This has to run first because it creates every control the following lines configure
            // and bind. Without it those fields would still be null.
            InitializeComponent();
            // The culture goes in before Init, so anything Init sets up can already see it.
            // IsCultureString below reads this same view model.
            this._viewModel.SetCulture(ServiceLocator.Resolve<ICharmCultureInfo>());
            // The bindings are made after this call, so the first value each editor shows comes
            // from the view model once Init has run.
            this._viewModel.Init(invoicePayment);
            // Runs after Init and before the bindings, so each lookup has its items when EditValue
            // is bound to a tender object.
            ConfigureTreeLookup(this.tleOldTenderType);
            ConfigureTreeLookup(this.tleNewTenderType);
            
            // With ValueMember "This", EditValue is the tender type object itself, not a key.
            // OldTenderType and NewTenderType must therefore hold items from AllTenderTypes.
            BindingHelper.BindTo(this.tleOldTenderType, "EditValue", this._viewModel, nameof(_viewModel.OldTenderType));
            // The old fields other than the tender type are plain text editors, so they show the
            // bound values as they are, with no lookup.
            BindingHelper.BindTo(this.txtOldPaymentMethod, "EditValue", this._viewModel, nameof(_viewModel.OldPaymentMethod));
            BindingHelper.BindTo(this.txtOldOtherPaymentType, "EditValue", this._viewModel, nameof(_viewModel.OldSubType));
            BindingHelper.BindTo(this.txtOldCreditCardType, "EditValue", this._viewModel, nameof(_viewModel.OldCreditCardType));
            BindingHelper.BindTo(this.txtOldInstallments, "EditValue", this._viewModel, nameof(_viewModel.OldInstallments));
            BindingHelper.BindTo(this.txtOldCode, "EditValue", this._viewModel, nameof(_viewModel.OldCode));
            BindingHelper.BindTo(this.txtOldCardNumber, "EditValue", this._viewModel, nameof(_viewModel.OldCardNumber));

            // On the old side the tender lookup is display-only too. Every other old field
            // is display-only, so the recorded payment cannot be edited through this form.
            this.tleOldTenderType.Properties.ReadOnly = true;    
            // The designer already marks txtOldCode read-only. Setting every flag here keeps the
            // form's behaviour independent of designer values.
            this.txtOldPaymentMethod.Properties.ReadOnly = true;    
            this.txtOldOtherPaymentType.Properties.ReadOnly = true;    
            this.txtOldCreditCardType.Properties.ReadOnly = true;    
            this.txtOldInstallments.Properties.ReadOnly = true;    
            this.txtOldCode.Properties.ReadOnly = true;    
            this.txtOldCardNumber.Properties.ReadOnly = true;    
            
            // This lookup is editable, so choosing a row writes that tender type object back to
            // NewTenderType.
            BindingHelper.BindTo(this.tleNewTenderType, "EditValue", this._viewModel, nameof(_viewModel.NewTenderType));
            BindingHelper.BindTo(this.txtNewPaymentMethod, "EditValue", this._viewModel, nameof(_viewModel.NewPaymentMethod));
            BindingHelper.BindTo(this.txtNewOtherPaymentType, "EditValue", this._viewModel, nameof(_viewModel.NewSubType));
            BindingHelper.BindTo(this.txtNewCreditCardType, "EditValue", this._viewModel, nameof(_viewModel.NewCreditCardType));
            // The box named txtNewTerms shows and writes NewInstallments.
            BindingHelper.BindTo(this.txtNewTerms, "EditValue", this._viewModel, nameof(_viewModel.NewInstallments));
            BindingHelper.BindTo(this.txtNewCode, "EditValue", this._viewModel, nameof(_viewModel.NewCode));
            // The new side has no full card number box. The card is entered as two separate groups
            // of digits, while the old side shows OldCardNumber in one box.
            BindingHelper.BindTo(this.txtFirstFourDigits, "EditValue", this._viewModel, nameof(_viewModel.FirstFourDigits));
            BindingHelper.BindTo(this.txtLastFourDigits, "EditValue", this._viewModel, nameof(_viewModel.LastFourDigits));

            // On the new side the clerk can set only the tender type, the code and the card
            // digits. Method, sub type, card type and terms stay read-only.
            this.tleNewTenderType.Properties.ReadOnly = false;    
            // These editors are read-only, so their text can change only through the view model
            // side of their bindings.
            this.txtNewPaymentMethod.Properties.ReadOnly = true;    
            this.txtNewOtherPaymentType.Properties.ReadOnly = true;    
            this.txtNewCreditCardType.Properties.ReadOnly = true;    
            this.txtNewTerms.Properties.ReadOnly = true;    
            // The code box is one of the few new-side editors the clerk can type into.
            this.txtNewCode.Properties.ReadOnly = false;    
            // The designer caps both digit boxes at 4 characters, so each holds at most four
            // digits.
            this.txtFirstFourDigits.Properties.ReadOnly = false;    
            this.txtLastFourDigits.Properties.ReadOnly = false;

            // Both card number groups are shown only for the "es-BO" culture. Hiding them leaves
            // their bindings in place, so FirstFourDigits and LastFourDigits still reach the view
            // model, just without input.
            if (!this._viewModel.IsCultureString("es-BO"))
            {
                // Only the groups are hidden. The editors inside them stay bound and keep their
                // read-only settings.
                this.gpoOldCardNumber.Visible = false;
                this.gpoNewCardNumber.Visible = false;
            }
        }

        


        /// <summary>
        /// Sets up one lookup as a tree over AllTenderTypes. Both lookups get the same list, so old
        /// and new values resolve against the same objects.
        /// </summary>
        private void ConfigureTreeLookup(TreeListLookUpEdit treeLookup)
        {
             // The editor and its inner tree list both get the source. The editor uses it to turn
             // EditValue into display text, and the tree list uses it to draw the rows.
             treeLookup.Properties.DataSource = _viewModel.AllTenderTypes;
             treeLookup.Properties.TreeList.DataSource = _viewModel.AllTenderTypes;
             // The edit box shows FullPathName for the selected object, while the dropdown rows
             // show the Title column added below.
             treeLookup.Properties.DisplayMember = "FullPathName";
             treeLookup.Properties.ValueMember = "This";
             // Rows nest by matching ParentFieldName to KeyFieldName. The "Parent!Key" path is
             // passed as it stands.
             treeLookup.Properties.TreeList.KeyFieldName = "id";
             treeLookup.Properties.TreeList.ParentFieldName = "Parent!Key";
             treeLookup.Properties.TreeList.OptionsView.ShowIndentAsRowStyle = true;
             // Clearing drops the column the designer added, so only one Title column remains.
             // FieldNameSort makes it sort by SortOrder, not by the title text.
             treeLookup.Properties.TreeList.Columns.Clear();
             // A TreeListColumn created in code stays hidden until Visible is set. Without Visible
             // = true the dropdown would show no column at all.
             treeLookup.Properties.TreeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn() { Caption = "Tender Type", FieldName = "Title",FieldNameSort = "SortOrder", Visible = true });
        }
        

        /// <summary>
        /// The designer sets this button's DialogResult to Cancel, so the caller gets Cancel and
        /// SaveChanges is never called.
        /// </summary>
        private void sbCancel_Click(object sender, EventArgs e)
        {
            // sbCancel's DialogResult already closes a modal dialog. Close also closes the form
            // when it is shown without ShowDialog.
            this.Close();
        }

        /// <summary>
        /// The order matters here. If SaveChanges throws, DialogResult is never set to OK and the
        /// form stays open. The caller sees OK only after the save has returned.
        /// </summary>
        private void sbSave_Click_1(object sender, EventArgs e)
        {
            this._viewModel.SaveChanges();
            this.DialogResult = DialogResult.OK;
            this.Close();
            
        }

#region Visual Studio generated code. Do not modify!


        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer created no container-owned components.
            if (disposing && (components != null))
            {
                // This disposes the components registered with the container.
                components.Dispose();
            }
            // This runs whatever the value of disposing, so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }

        

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These are the designer-created controls. The constructor and the two click handlers are
        /// the only code that uses them directly.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton sbSave;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.TextEdit txtOldCode;
        private DevExpress.XtraEditors.TextEdit txtNewCode;
        /// <summary>
        /// This layout control hosts every editor and both buttons. The two card number groups sit
        /// in tablePanel1 instead, which the layout places through layoutControlItem4.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl BaseFormlayoutControl1ConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup groupControl4item;
        private DevExpress.XtraLayout.LayoutControlItem txtNewCodeitem;
        private DevExpress.XtraLayout.LayoutControlGroup groupControl3item;
        private DevExpress.XtraLayout.LayoutControlItem txtOldCodeitem;
        private DevExpress.XtraLayout.LayoutControlItem sbCancelitem;
        private DevExpress.XtraLayout.LayoutControlItem sbSaveitem;
        private DevExpress.XtraLayout.LayoutControlGroup groupControl2item;
        private DevExpress.XtraLayout.LayoutControlItem leNewCreditCardTypeitem;
        private DevExpress.XtraLayout.LayoutControlItem leNewOtherPaymentTypeitem;
        private DevExpress.XtraLayout.LayoutControlItem leNewPaymentMethoditem;
        private DevExpress.XtraLayout.LayoutControlGroup groupControl1item;
        private DevExpress.XtraLayout.LayoutControlItem leOldCreditCardTypeitem;
        private DevExpress.XtraLayout.LayoutControlItem leOldOtherPaymentTypeitem;
        private DevExpress.XtraLayout.LayoutControlItem leOldPaymentMethoditem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// layoutControlItem1 wraps txtOldInstallments and is disabled in the designer, and the
        /// constructor also makes that editor read-only. layoutControlItem2 wraps txtNewTerms.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TreeListLookUpEdit tleOldTenderType;
        /// <summary>
        /// Each lookup has its own inner tree list: tleOldTenderType uses
        /// treeListLookUpEdit1TreeList and tleNewTenderType uses treeList1. ConfigureTreeLookup
        /// clears their columns, so treeListColumn1 and treeListColumn2 are removed at runtime.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListLookUpEdit1TreeList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.TreeListLookUpEdit tleNewTenderType;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraLayout.LayoutControlItem newTenderTypeLayoutItem;
        private DevExpress.XtraEditors.TextEdit txtOldPaymentMethod;
        private DevExpress.XtraEditors.TextEdit txtOldOtherPaymentType;
        private DevExpress.XtraEditors.TextEdit txtOldCreditCardType;
        private DevExpress.XtraEditors.TextEdit txtOldInstallments;
        private DevExpress.XtraEditors.TextEdit txtNewPaymentMethod;
        private DevExpress.XtraEditors.TextEdit txtNewOtherPaymentType;
        private DevExpress.XtraEditors.TextEdit txtNewCreditCardType;
        private DevExpress.XtraEditors.TextEdit txtNewTerms;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        /// <summary>
        /// Holds txtFirstFourDigits and txtLastFourDigits. It shares tablePanel1 with
        /// gpoOldCardNumber, which sits in column 0 while this group sits in column 1.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl gpoNewCardNumber;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtLastFourDigits;
        private DevExpress.XtraEditors.TextEdit txtFirstFourDigits;
        /// <summary>
        /// Holds only txtOldCardNumber and its label. The constructor hides it together with
        /// gpoNewCardNumber outside the "es-BO" culture.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl gpoOldCardNumber;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtOldCardNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        



        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.PaymentTypeChangeForm));
            BaseFormlayoutControl1ConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.gpoNewCardNumber = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtLastFourDigits = new DevExpress.XtraEditors.TextEdit();
            this.txtFirstFourDigits = new DevExpress.XtraEditors.TextEdit();
            this.gpoOldCardNumber = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtOldCardNumber = new DevExpress.XtraEditors.TextEdit();
            this.tleNewTenderType = new DevExpress.XtraEditors.TreeListLookUpEdit();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tleOldTenderType = new DevExpress.XtraEditors.TreeListLookUpEdit();
            this.treeListLookUpEdit1TreeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtNewCode = new DevExpress.XtraEditors.TextEdit();
            this.txtOldCode = new DevExpress.XtraEditors.TextEdit();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.txtOldPaymentMethod = new DevExpress.XtraEditors.TextEdit();
            this.txtOldOtherPaymentType = new DevExpress.XtraEditors.TextEdit();
            this.txtOldCreditCardType = new DevExpress.XtraEditors.TextEdit();
            this.txtOldInstallments = new DevExpress.XtraEditors.TextEdit();
            this.txtNewPaymentMethod = new DevExpress.XtraEditors.TextEdit();
            this.txtNewOtherPaymentType = new DevExpress.XtraEditors.TextEdit();
            this.txtNewCreditCardType = new DevExpress.XtraEditors.TextEdit();
            this.txtNewTerms = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            groupControl4item = new DevExpress.XtraLayout.LayoutControlGroup();
            txtNewCodeitem = new DevExpress.XtraLayout.LayoutControlItem();
            groupControl3item = new DevExpress.XtraLayout.LayoutControlGroup();
            txtOldCodeitem = new DevExpress.XtraLayout.LayoutControlItem();
            sbCancelitem = new DevExpress.XtraLayout.LayoutControlItem();
            sbSaveitem = new DevExpress.XtraLayout.LayoutControlItem();
            groupControl2item = new DevExpress.XtraLayout.LayoutControlGroup();
            leNewCreditCardTypeitem = new DevExpress.XtraLayout.LayoutControlItem();
            leNewOtherPaymentTypeitem = new DevExpress.XtraLayout.LayoutControlItem();
            leNewPaymentMethoditem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            newTenderTypeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            groupControl1item = new DevExpress.XtraLayout.LayoutControlGroup();
            leOldCreditCardTypeitem = new DevExpress.XtraLayout.LayoutControlItem();
            leOldOtherPaymentTypeitem = new DevExpress.XtraLayout.LayoutControlItem();
            leOldPaymentMethoditem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)BaseFormlayoutControl1ConvertedLayout).BeginInit();
            BaseFormlayoutControl1ConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.tablePanel1).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gpoNewCardNumber).BeginInit();
            this.gpoNewCardNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtLastFourDigits.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtFirstFourDigits.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gpoOldCardNumber).BeginInit();
            this.gpoOldCardNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtOldCardNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tleNewTenderType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.treeList1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tleOldTenderType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.treeListLookUpEdit1TreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtNewCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtOldCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtOldPaymentMethod.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtOldOtherPaymentType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtOldCreditCardType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtOldInstallments.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtNewPaymentMethod.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtNewOtherPaymentType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtNewCreditCardType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtNewTerms.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl4item).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNewCodeitem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3item).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOldCodeitem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sbCancelitem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sbSaveitem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2item).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leNewCreditCardTypeitem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leNewOtherPaymentTypeitem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leNewPaymentMethoditem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)newTenderTypeLayoutItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1item).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leOldCreditCardTypeitem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leOldOtherPaymentTypeitem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leOldPaymentMethoditem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            this.SuspendLayout();
            // 
            // BaseFormlayoutControl1ConvertedLayout
            // 
            resources.ApplyResources(BaseFormlayoutControl1ConvertedLayout, "BaseFormlayoutControl1ConvertedLayout");
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.tablePanel1);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.tleNewTenderType);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.tleOldTenderType);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.txtNewCode);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.txtOldCode);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.sbCancel);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.sbSave);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.txtOldPaymentMethod);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.txtOldOtherPaymentType);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.txtOldCreditCardType);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.txtOldInstallments);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.txtNewPaymentMethod);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.txtNewOtherPaymentType);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.txtNewCreditCardType);
            BaseFormlayoutControl1ConvertedLayout.Controls.Add(this.txtNewTerms);
            BaseFormlayoutControl1ConvertedLayout.Name = "BaseFormlayoutControl1ConvertedLayout";
            BaseFormlayoutControl1ConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(967, 77, 650, 400);
            BaseFormlayoutControl1ConvertedLayout.Root = layoutControlGroup1;
            // 
            // tablePanel1
            // 
            resources.ApplyResources(this.tablePanel1, "tablePanel1");
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 29.3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30.7F)});
            this.tablePanel1.Controls.Add(this.gpoNewCardNumber);
            this.tablePanel1.Controls.Add(this.gpoOldCardNumber);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Auto, 25F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Auto, 26F)});
            // 
            // gpoNewCardNumber
            // 
            resources.ApplyResources(this.gpoNewCardNumber, "gpoNewCardNumber");
            this.tablePanel1.SetColumn(this.gpoNewCardNumber, 1);
            this.gpoNewCardNumber.Controls.Add(this.labelControl2);
            this.gpoNewCardNumber.Controls.Add(this.labelControl1);
            this.gpoNewCardNumber.Controls.Add(this.txtLastFourDigits);
            this.gpoNewCardNumber.Controls.Add(this.txtFirstFourDigits);
            this.gpoNewCardNumber.Name = "gpoNewCardNumber";
            this.tablePanel1.SetRow(this.gpoNewCardNumber, 0);
            this.tablePanel1.SetRowSpan(this.gpoNewCardNumber, 2);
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
            // txtLastFourDigits
            // 
            resources.ApplyResources(this.txtLastFourDigits, "txtLastFourDigits");
            this.txtLastFourDigits.Name = "txtLastFourDigits";
            this.txtLastFourDigits.Properties.MaxLength = 4;
            // 
            // txtFirstFourDigits
            // 
            resources.ApplyResources(this.txtFirstFourDigits, "txtFirstFourDigits");
            this.txtFirstFourDigits.Name = "txtFirstFourDigits";
            this.txtFirstFourDigits.Properties.MaxLength = 4;
            // 
            // gpoOldCardNumber
            // 
            resources.ApplyResources(this.gpoOldCardNumber, "gpoOldCardNumber");
            this.tablePanel1.SetColumn(this.gpoOldCardNumber, 0);
            this.gpoOldCardNumber.Controls.Add(this.labelControl3);
            this.gpoOldCardNumber.Controls.Add(this.txtOldCardNumber);
            this.gpoOldCardNumber.Name = "gpoOldCardNumber";
            this.tablePanel1.SetRow(this.gpoOldCardNumber, 0);
            this.tablePanel1.SetRowSpan(this.gpoOldCardNumber, 2);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txtOldCardNumber
            // 
            resources.ApplyResources(this.txtOldCardNumber, "txtOldCardNumber");
            this.txtOldCardNumber.Name = "txtOldCardNumber";
            // 
            // tleNewTenderType
            // 
            resources.ApplyResources(this.tleNewTenderType, "tleNewTenderType");
            this.tleNewTenderType.Name = "tleNewTenderType";
            this.tleNewTenderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tleNewTenderType.Properties.Buttons"))))});
            this.tleNewTenderType.Properties.DisplayMember = "FullPathName";
            this.tleNewTenderType.Properties.TreeList = this.treeList1;
            this.tleNewTenderType.Properties.ValueMember = "This";
            this.tleNewTenderType.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // treeList1
            // 
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            this.treeList1.KeyFieldName = "id";
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList1.ParentFieldName = "Parent!Key";
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Title";
            this.treeListColumn2.FieldNameSort = "SortOrder";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // tleOldTenderType
            // 
            resources.ApplyResources(this.tleOldTenderType, "tleOldTenderType");
            this.tleOldTenderType.Name = "tleOldTenderType";
            this.tleOldTenderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tleOldTenderType.Properties.Buttons"))))});
            this.tleOldTenderType.Properties.DisplayMember = "FullPathName";
            this.tleOldTenderType.Properties.ReadOnly = true;
            this.tleOldTenderType.Properties.TreeList = this.treeListLookUpEdit1TreeList;
            this.tleOldTenderType.Properties.ValueMember = "This";
            this.tleOldTenderType.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // treeListLookUpEdit1TreeList
            // 
            resources.ApplyResources(this.treeListLookUpEdit1TreeList, "treeListLookUpEdit1TreeList");
            this.treeListLookUpEdit1TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeListLookUpEdit1TreeList.KeyFieldName = "id";
            this.treeListLookUpEdit1TreeList.Name = "treeListLookUpEdit1TreeList";
            this.treeListLookUpEdit1TreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListLookUpEdit1TreeList.ParentFieldName = "Parent!Key";
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Title";
            this.treeListColumn1.FieldNameSort = "SortOrder";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // txtNewCode
            // 
            resources.ApplyResources(this.txtNewCode, "txtNewCode");
            this.txtNewCode.Name = "txtNewCode";
            this.txtNewCode.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // txtOldCode
            // 
            resources.ApplyResources(this.txtOldCode, "txtOldCode");
            this.txtOldCode.Name = "txtOldCode";
            this.txtOldCode.Properties.ReadOnly = true;
            this.txtOldCode.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cancel_12;
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.StyleController = BaseFormlayoutControl1ConvertedLayout;
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // sbSave
            // 
            resources.ApplyResources(this.sbSave, "sbSave");
            this.sbSave.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.save_16;
            this.sbSave.Name = "sbSave";
            this.sbSave.StyleController = BaseFormlayoutControl1ConvertedLayout;
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click_1);
            // 
            // txtOldPaymentMethod
            // 
            resources.ApplyResources(this.txtOldPaymentMethod, "txtOldPaymentMethod");
            this.txtOldPaymentMethod.Name = "txtOldPaymentMethod";
            this.txtOldPaymentMethod.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // txtOldOtherPaymentType
            // 
            resources.ApplyResources(this.txtOldOtherPaymentType, "txtOldOtherPaymentType");
            this.txtOldOtherPaymentType.Name = "txtOldOtherPaymentType";
            this.txtOldOtherPaymentType.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // txtOldCreditCardType
            // 
            resources.ApplyResources(this.txtOldCreditCardType, "txtOldCreditCardType");
            this.txtOldCreditCardType.Name = "txtOldCreditCardType";
            this.txtOldCreditCardType.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // txtOldInstallments
            // 
            resources.ApplyResources(this.txtOldInstallments, "txtOldInstallments");
            this.txtOldInstallments.Name = "txtOldInstallments";
            this.txtOldInstallments.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // txtNewPaymentMethod
            // 
            resources.ApplyResources(this.txtNewPaymentMethod, "txtNewPaymentMethod");
            this.txtNewPaymentMethod.Name = "txtNewPaymentMethod";
            this.txtNewPaymentMethod.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // txtNewOtherPaymentType
            // 
            resources.ApplyResources(this.txtNewOtherPaymentType, "txtNewOtherPaymentType");
            this.txtNewOtherPaymentType.Name = "txtNewOtherPaymentType";
            this.txtNewOtherPaymentType.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // txtNewCreditCardType
            // 
            resources.ApplyResources(this.txtNewCreditCardType, "txtNewCreditCardType");
            this.txtNewCreditCardType.Name = "txtNewCreditCardType";
            this.txtNewCreditCardType.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // txtNewTerms
            // 
            resources.ApplyResources(this.txtNewTerms, "txtNewTerms");
            this.txtNewTerms.Name = "txtNewTerms";
            this.txtNewTerms.StyleController = BaseFormlayoutControl1ConvertedLayout;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(layoutControlGroup1, "layoutControlGroup1");
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            groupControl4item,
            groupControl3item,
            sbCancelitem,
            sbSaveitem,
            groupControl2item,
            groupControl1item,
            emptySpaceItem1,
            emptySpaceItem2,
            emptySpaceItem3,
            layoutControlItem4});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(673, 402);
            layoutControlGroup1.TextVisible = false;
            // 
            // groupControl4item
            // 
            resources.ApplyResources(groupControl4item, "groupControl4item");
            groupControl4item.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            txtNewCodeitem});
            groupControl4item.Location = new System.Drawing.Point(319, 181);
            groupControl4item.Name = "groupControl4item";
            groupControl4item.Size = new System.Drawing.Size(334, 69);
            // 
            // txtNewCodeitem
            // 
            resources.ApplyResources(txtNewCodeitem, "txtNewCodeitem");
            txtNewCodeitem.Control = this.txtNewCode;
            txtNewCodeitem.Location = new System.Drawing.Point(0, 0);
            txtNewCodeitem.Name = "txtNewCodeitem";
            txtNewCodeitem.Size = new System.Drawing.Size(310, 24);
            txtNewCodeitem.TextSize = new System.Drawing.Size(0, 0);
            txtNewCodeitem.TextVisible = false;
            // 
            // groupControl3item
            // 
            resources.ApplyResources(groupControl3item, "groupControl3item");
            groupControl3item.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            txtOldCodeitem});
            groupControl3item.Location = new System.Drawing.Point(0, 181);
            groupControl3item.Name = "groupControl3item";
            groupControl3item.Size = new System.Drawing.Size(319, 69);
            // 
            // txtOldCodeitem
            // 
            resources.ApplyResources(txtOldCodeitem, "txtOldCodeitem");
            txtOldCodeitem.Control = this.txtOldCode;
            txtOldCodeitem.Location = new System.Drawing.Point(0, 0);
            txtOldCodeitem.Name = "txtOldCodeitem";
            txtOldCodeitem.Size = new System.Drawing.Size(295, 24);
            txtOldCodeitem.TextSize = new System.Drawing.Size(0, 0);
            txtOldCodeitem.TextVisible = false;
            // 
            // sbCancelitem
            // 
            resources.ApplyResources(sbCancelitem, "sbCancelitem");
            sbCancelitem.Control = this.sbCancel;
            sbCancelitem.Location = new System.Drawing.Point(569, 356);
            sbCancelitem.Name = "sbCancelitem";
            sbCancelitem.Size = new System.Drawing.Size(84, 26);
            sbCancelitem.TextSize = new System.Drawing.Size(0, 0);
            sbCancelitem.TextVisible = false;
            // 
            // sbSaveitem
            // 
            resources.ApplyResources(sbSaveitem, "sbSaveitem");
            sbSaveitem.Control = this.sbSave;
            sbSaveitem.Location = new System.Drawing.Point(480, 356);
            sbSaveitem.Name = "sbSaveitem";
            sbSaveitem.Size = new System.Drawing.Size(89, 26);
            sbSaveitem.TextSize = new System.Drawing.Size(0, 0);
            sbSaveitem.TextVisible = false;
            // 
            // groupControl2item
            // 
            resources.ApplyResources(groupControl2item, "groupControl2item");
            groupControl2item.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            leNewCreditCardTypeitem,
            leNewOtherPaymentTypeitem,
            leNewPaymentMethoditem,
            layoutControlItem2,
            newTenderTypeLayoutItem});
            groupControl2item.Location = new System.Drawing.Point(319, 0);
            groupControl2item.Name = "groupControl2item";
            groupControl2item.Size = new System.Drawing.Size(334, 165);
            // 
            // leNewCreditCardTypeitem
            // 
            resources.ApplyResources(leNewCreditCardTypeitem, "leNewCreditCardTypeitem");
            leNewCreditCardTypeitem.Control = this.txtNewCreditCardType;
            leNewCreditCardTypeitem.Location = new System.Drawing.Point(0, 72);
            leNewCreditCardTypeitem.Name = "leNewCreditCardTypeitem";
            leNewCreditCardTypeitem.Size = new System.Drawing.Size(310, 24);
            leNewCreditCardTypeitem.TextLocation = DevExpress.Utils.Locations.Left;
            leNewCreditCardTypeitem.TextSize = new System.Drawing.Size(71, 13);
            // 
            // leNewOtherPaymentTypeitem
            // 
            resources.ApplyResources(leNewOtherPaymentTypeitem, "leNewOtherPaymentTypeitem");
            leNewOtherPaymentTypeitem.Control = this.txtNewOtherPaymentType;
            leNewOtherPaymentTypeitem.Location = new System.Drawing.Point(0, 48);
            leNewOtherPaymentTypeitem.Name = "leNewOtherPaymentTypeitem";
            leNewOtherPaymentTypeitem.Size = new System.Drawing.Size(310, 24);
            leNewOtherPaymentTypeitem.TextLocation = DevExpress.Utils.Locations.Left;
            leNewOtherPaymentTypeitem.TextSize = new System.Drawing.Size(71, 13);
            // 
            // leNewPaymentMethoditem
            // 
            resources.ApplyResources(leNewPaymentMethoditem, "leNewPaymentMethoditem");
            leNewPaymentMethoditem.Control = this.txtNewPaymentMethod;
            leNewPaymentMethoditem.Location = new System.Drawing.Point(0, 24);
            leNewPaymentMethoditem.Name = "leNewPaymentMethoditem";
            leNewPaymentMethoditem.Size = new System.Drawing.Size(310, 24);
            leNewPaymentMethoditem.TextLocation = DevExpress.Utils.Locations.Left;
            leNewPaymentMethoditem.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem2
            // 
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.Control = this.txtNewTerms;
            layoutControlItem2.Location = new System.Drawing.Point(0, 96);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(310, 24);
            layoutControlItem2.TextSize = new System.Drawing.Size(71, 13);
            // 
            // newTenderTypeLayoutItem
            // 
            resources.ApplyResources(newTenderTypeLayoutItem, "newTenderTypeLayoutItem");
            newTenderTypeLayoutItem.Control = this.tleNewTenderType;
            newTenderTypeLayoutItem.Location = new System.Drawing.Point(0, 0);
            newTenderTypeLayoutItem.Name = "newTenderTypeLayoutItem";
            newTenderTypeLayoutItem.Size = new System.Drawing.Size(310, 24);
            newTenderTypeLayoutItem.TextSize = new System.Drawing.Size(71, 13);
            // 
            // groupControl1item
            // 
            resources.ApplyResources(groupControl1item, "groupControl1item");
            groupControl1item.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            leOldCreditCardTypeitem,
            leOldOtherPaymentTypeitem,
            leOldPaymentMethoditem,
            layoutControlItem1,
            layoutControlItem3});
            groupControl1item.Location = new System.Drawing.Point(0, 0);
            groupControl1item.Name = "groupControl1item";
            groupControl1item.Size = new System.Drawing.Size(319, 165);
            // 
            // leOldCreditCardTypeitem
            // 
            resources.ApplyResources(leOldCreditCardTypeitem, "leOldCreditCardTypeitem");
            leOldCreditCardTypeitem.Control = this.txtOldCreditCardType;
            leOldCreditCardTypeitem.Location = new System.Drawing.Point(0, 72);
            leOldCreditCardTypeitem.Name = "leOldCreditCardTypeitem";
            leOldCreditCardTypeitem.Size = new System.Drawing.Size(295, 24);
            leOldCreditCardTypeitem.TextLocation = DevExpress.Utils.Locations.Left;
            leOldCreditCardTypeitem.TextSize = new System.Drawing.Size(71, 13);
            // 
            // leOldOtherPaymentTypeitem
            // 
            resources.ApplyResources(leOldOtherPaymentTypeitem, "leOldOtherPaymentTypeitem");
            leOldOtherPaymentTypeitem.Control = this.txtOldOtherPaymentType;
            leOldOtherPaymentTypeitem.Location = new System.Drawing.Point(0, 48);
            leOldOtherPaymentTypeitem.Name = "leOldOtherPaymentTypeitem";
            leOldOtherPaymentTypeitem.Size = new System.Drawing.Size(295, 24);
            leOldOtherPaymentTypeitem.TextLocation = DevExpress.Utils.Locations.Left;
            leOldOtherPaymentTypeitem.TextSize = new System.Drawing.Size(71, 13);
            // 
            // leOldPaymentMethoditem
            // 
            resources.ApplyResources(leOldPaymentMethoditem, "leOldPaymentMethoditem");
            leOldPaymentMethoditem.Control = this.txtOldPaymentMethod;
            leOldPaymentMethoditem.Location = new System.Drawing.Point(0, 24);
            leOldPaymentMethoditem.Name = "leOldPaymentMethoditem";
            leOldPaymentMethoditem.Size = new System.Drawing.Size(295, 24);
            leOldPaymentMethoditem.TextLocation = DevExpress.Utils.Locations.Left;
            leOldPaymentMethoditem.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem1
            // 
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.Control = this.txtOldInstallments;
            layoutControlItem1.Enabled = false;
            layoutControlItem1.Location = new System.Drawing.Point(0, 96);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(295, 24);
            layoutControlItem1.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem3
            // 
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.Control = this.tleOldTenderType;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(295, 24);
            layoutControlItem3.TextSize = new System.Drawing.Size(71, 13);
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(emptySpaceItem1, "emptySpaceItem1");
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 356);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(480, 26);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            resources.ApplyResources(emptySpaceItem2, "emptySpaceItem2");
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 165);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(653, 16);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            resources.ApplyResources(emptySpaceItem3, "emptySpaceItem3");
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 342);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(653, 14);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
            layoutControlItem4.Control = this.tablePanel1;
            layoutControlItem4.Location = new System.Drawing.Point(0, 250);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(653, 92);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // PaymentTypeChangeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(BaseFormlayoutControl1ConvertedLayout);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PaymentTypeChangeForm.IconOptions.Icon")));
            this.Name = "PaymentTypeChangeForm";
            ((System.ComponentModel.ISupportInitialize)BaseFormlayoutControl1ConvertedLayout).EndInit();
            BaseFormlayoutControl1ConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.tablePanel1).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gpoNewCardNumber).EndInit();
            this.gpoNewCardNumber.ResumeLayout(false);
            this.gpoNewCardNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtLastFourDigits.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtFirstFourDigits.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gpoOldCardNumber).EndInit();
            this.gpoOldCardNumber.ResumeLayout(false);
            this.gpoOldCardNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtOldCardNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tleNewTenderType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.treeList1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tleOldTenderType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.treeListLookUpEdit1TreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtNewCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtOldCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtOldPaymentMethod.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtOldOtherPaymentType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtOldCreditCardType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtOldInstallments.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtNewPaymentMethod.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtNewOtherPaymentType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtNewCreditCardType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtNewTerms.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl4item).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNewCodeitem).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3item).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOldCodeitem).EndInit();
            ((System.ComponentModel.ISupportInitialize)sbCancelitem).EndInit();
            ((System.ComponentModel.ISupportInitialize)sbSaveitem).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2item).EndInit();
            ((System.ComponentModel.ISupportInitialize)leNewCreditCardTypeitem).EndInit();
            ((System.ComponentModel.ISupportInitialize)leNewOtherPaymentTypeitem).EndInit();
            ((System.ComponentModel.ISupportInitialize)leNewPaymentMethoditem).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)newTenderTypeLayoutItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1item).EndInit();
            ((System.ComponentModel.ISupportInitialize)leOldCreditCardTypeitem).EndInit();
            ((System.ComponentModel.ISupportInitialize)leOldOtherPaymentTypeitem).EndInit();
            ((System.ComponentModel.ISupportInitialize)leOldPaymentMethoditem).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            this.ResumeLayout(false);
        }
#endregion
    }

}
