/*
 * Edits one Promotion in an XPO unit of work that the constructor opens and Dispose releases. Load
 * either fetches the promotion by PromotionId or creates one, then puts it in a single-item
 * collection for the designer bindings and binds the bundle and gift-with-purchase editors to it
 * directly. The promotion-type, discount-type and bundle-type selectors switch tab pages, masks
 * and field visibility. Criteria buttons open ProductCriteriaForm on nested filter objects, which
 * it edits in place. Save checks Code and Title, then commits and closes. Delete asks first, then
 * commits the deletion and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Global.Descriptions;
using Galtefen.Charm.Objects.Specs.Store.Promotions;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Helpers.Filters.Products;
using Galtefen.JSMS.Business.Model.Store.Promotions;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls.SystemTab.Promotions
{
    /// <summary>
    /// Within this class, data reaches storage only through the two CommitChanges calls in the save
    /// and delete handlers. Everything else, including grid rows and criteria edited in dialogs,
    /// stays pending in the unit of work.
    /// </summary>
    public class PromotionsPanelDetailForm : BaseForm
    {
         /// <summary>
         /// Null in the designer, because the constructor skips it there. At runtime it is shared
         /// by xpcPromotions, _promotion and every nested object edited here. Dispose disposes it
         /// and then clears it.
         /// </summary>
         private UnitOfWork _uow;
        /// <summary>
        /// Set only in Load. The click and grid handlers use it without a null check, so they rely
        /// on Load having run first.
        /// </summary>
        Promotion _promotion;

        /// <summary>
        /// Owns xpcPromotions, both binding sources and the tooltip controller, so Dispose releases
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XPCollection xpcPromotions;
        private LabelControl lblCode;
        private TextEdit textEdit1;
        private LabelControl labelControl1;
        private TextEdit textEdit2;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private DateEdit textEdit3;
        private DateEdit textEdit4;
        private PropertyGridControl propertyGridControl1;
        private LabelControl labelControl4;
        private TextEdit textEdit5;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private PropertyGridControl propertyGridControl2;
        /// <summary>
        /// Its mask comes from resources at first and is then replaced by
        /// leDiscountType_EditValueChanged whenever the discount type changes.
        /// </summary>
        private TextEdit txtDiscountAmount;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private LookUpEdit leDiscountType;
        private LookUpEdit leApplyTo;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private CheckBox ckTaxInclusive;
        private TextEdit textEdit7;
        private LabelControl labelControl10;
        private TextEdit textEdit8;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private SpinEdit textEdit9;
        private DevExpress.XtraTab.XtraTabControl XtraTabControl;
        private XtraTabPage xtpGeneralPromotion;
        private XtraTabPage xtpPackagePromotion;
        private LookUpEdit lePromotionType;
        private LabelControl labelControl13;
        private PropertyGridControl propertyGridControl3;
        private TextEdit textEdit11;
        private LabelControl labelControl15;
        private LabelControl labelControl14;
        private TextEdit textEdit10;
        private XtraTabPage xtpSalePromotion;
        private PropertyGridControl propertyGridControl4;
        private LabelControl labelControl16;
        private SpinEdit spinEdit1;
        private CheckBox checkBox1;
        private XtraTabPage xtpVariableDiscountPromo;
        private LabelControl labelControl18;
        private PropertyGridControl propertyGridControl6;
        private PropertyGridControl propertyGridControl5;
        private LabelControl labelControl17;
        private LabelControl labelControl21;
        private LabelControl labelControl22;
        private XtraTabPage xtpBundle;
        private GridControl gcBundleProducts;
        private RepositoryItemButtonEdit ribeBundleGrid;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridView gridView1;
        private GridColumn gcolBundleProductFilterCriteria;
        private GridColumn gcolBundleQty;
        private ButtonEdit buttonEdit1;
        private LabelControl labelControl19;
        private LabelControl labelControl20;
        private SpinEdit seBundleFinalPriceRoundsTo;
        private TextEdit txtBundleMinimumPrice;
        private LabelControl labelControl23;
        private LabelControl lblBundleFixedPrice;
        private TextEdit txtBundleFixedPrice;
        private LabelControl lblBundleDiscountPct;
        private TextEdit txtBundleDiscountPct;
        private ButtonEdit beBundleGwpDiscountProductFilter;
        private LabelControl labelControl28;
        private CheckBox cbBundleIncludeGwp;
        private LabelControl labelControl27;
        private LookUpEdit bundleTypeLookup;
        private LabelControl labelControl26;
        private LabelControl labelControl31;
        private SpinEdit seBundleApplyUpToTimes;
        private ButtonEdit beBundleGwpPurchaseFilter;
        private LabelControl labelControl30;
        private LabelControl labelControl29;
        private TextEdit txtGwpPurchaseAmount;
        private LabelControl labelControl32;
        private ToolTipController toolTipController1;
        private LabelControl labelControl33;
        private SpinEdit seGwpApplyToTimes;
        /// <summary>
        /// Holds the gift-with-purchase editors on the bundle page. Its Visible flag follows
        /// cbBundleIncludeGwp.
        /// </summary>
        private PanelControl pnlBundleGwp;
        private LookUpEdit leBundleDiscountStrategy;
        private LabelControl labelControl24;
        private XtraTabPage xtpGiftWithPurchasePromo;
        private GridControl gcGwpCriteria;
        private GridView gridView2;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private XtraTabPage xtpProductFilters;
        private GridControl gcProductFilters;
        private GridView gridView3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private BindingSource bsGiftWithPurchaseCriteria;
        private GridColumn colMinimumPurchaseAmount;
        private GridColumn colMaximumPurchaseAmount;
        private GridColumn colMinimumPurchaseQty;
        private GridColumn colMaximumPurchaseQty;
        private GridColumn colIncludeProductFilterCriteria;
        /// <summary>
        /// Feeds repositoryItemLookUpEdit1, which lists filters by Name and stores their Gid. Load
        /// points it at the promotion's ProductFilters, so the gift grid can offer only filters
        /// added to this promotion.
        /// </summary>
        private BindingSource bsProductFilters;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private GridView gvGiftProductCriteria;
        private GridColumn colDiscountAmountForUpgrades;
        private GridColumn colFreeProductFilterCriteria;
        private GridColumn colUpgradeProductFilterCriteria;
        private TextEdit textEdit6;
        private LabelControl labelControl25;

        /// <summary>
        /// Filled by ServiceLocator.Inject in the constructor. Every ProductCriteriaForm opened
        /// from this form receives it.
        /// </summary>
        [Ninject.Inject]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IAppSession AppSession { get; set; }




        /// <summary>
        /// Read only in Load, so it must be set before the form is shown. Null creates a new
        /// promotion, and a value edits the promotion with that id.
        /// </summary>
        public int? PromotionId { get; set; }

        /// <summary>
        /// DesignMode alone is false inside a constructor, because the component has no site yet.
        /// The LicenseManager check covers that moment.
        /// </summary>
        protected bool IsInDesignMode => DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime;

        /// <summary>
        /// Designer-hosted instances skip injection and the unit of work, because there is no
        /// running service locator at design time. Injection must come before BeginUnitOfWork,
        /// since AppSession is only set by ServiceLocator.Inject.
        /// </summary>
        public PromotionsPanelDetailForm()
        {
            if (!IsInDesignMode)
            {
                ServiceLocator.Inject(this);
                // The Load handler is attached only at runtime, so the designer never runs the
                // query or creates a Promotion.
                Load += PromotionsPanelDetailForm_Load;
                _uow = AppSession.BeginUnitOfWork();
            }
            // InitializeComponent creates xpcPromotions, so LoadingEnabled can only be switched
            // off after it. With loading off, the collection never queries every Promotion and
            // holds only the single object added in Load.
            InitializeComponent();
            xpcPromotions.LoadingEnabled = false;
        }

        /// <summary>
        /// The steps run in a set order: resolve _promotion, give the collection its session, add
        /// the promotion, then configure lookups and bindings. BindTo and the grid sources
        /// dereference _promotion, so they must come after it is assigned.
        /// </summary>
        private void PromotionsPanelDetailForm_Load(object sender, EventArgs e)
        {

            // First throws if no promotion has this id, so a caller passing PromotionId must pass
            // an existing one.
            if (PromotionId.HasValue)
                _promotion = _uow.Query<Promotion>().First(f => f.id == PromotionId.Value);



            else
            {

                // The new promotion lives only in _uow until CommitChanges. Closing through the
                // cancel button leaves nothing stored.
                _promotion = new Promotion(_uow);


                // An existing promotion keeps the window caption that was loaded from resources.
                Text = "New Promotion";
            }

            // The session has to be set before Add so the collection and the promotion share _uow.
            // The ResolveSession handler supplies the same session on request.
            xpcPromotions.Session = _uow;


            // Every designer binding on xpcPromotions reads and writes this one object, through
            // the collection's current item.
            xpcPromotions.Add(_promotion);


            // Each lookup table is bound by Key as the stored value and Title as the shown text.
            // The bound property must therefore hold the Key type of that table.
            leDiscountType.Properties.DataSource = EnumDescriptionTables.PromotionDiscountTypes;
            leDiscountType.Properties.ValueMember = "Key";
            leDiscountType.Properties.DisplayMember = "Title";

            leApplyTo.Properties.DataSource = EnumDescriptionTables.PromotionApplyTos;
            leApplyTo.Properties.ValueMember = "Key";
            leApplyTo.Properties.DisplayMember = "Title";


            lePromotionType.Properties.DataSource = EnumDescriptionTables.PromotionTypes;
            lePromotionType.Properties.ValueMember = "Key";
            lePromotionType.Properties.DisplayMember = "Title";
            // Clearing the columns removes any generated columns, so the dropdown shows one Title
            // column captioned "Promotion Type".
            lePromotionType.Properties.Columns.Clear();

            lePromotionType.Properties.Columns.Add(new LookUpColumnInfo {FieldName = "Title",Caption = "Promotion Type"});


            bundleTypeLookup.Properties.DataSource = EnumDescriptionTables.PromotionBundleTypes;
            bundleTypeLookup.Properties.ValueMember = "Key";
            bundleTypeLookup.Properties.DisplayMember = "Title";
            // The bundle and gift-with-purchase controls bind straight to _promotion, not through
            // xpcPromotions. Both routes end on the same object.
            bundleTypeLookup.BindTo("EditValue",_promotion,"BundleType");
            // As with the promotion type, the dropdown keeps one Title column, captioned "Bundle
            // Type".
            bundleTypeLookup.Properties.Columns.Clear();
            bundleTypeLookup.Properties.Columns.Add(new LookUpColumnInfo("Title", "Bundle Type"));

            // Uses the same Key and Title pattern, so DiscountOrderStrategy must hold that table's
            // Key type.
            leBundleDiscountStrategy.Properties.DataSource = EnumDescriptionTables.PromotionDiscountOrderStrategies;
            leBundleDiscountStrategy.Properties.ValueMember = "Key";
            leBundleDiscountStrategy.Properties.DisplayMember = "Title";
            leBundleDiscountStrategy.BindTo("EditValue", _promotion, "DiscountOrderStrategy");
            leBundleDiscountStrategy.Properties.Columns.Clear();
            leBundleDiscountStrategy.Properties.Columns.Add(new LookUpColumnInfo("Title", "Strategy Type"));

            // Load runs after InitializeComponent, so this overrides the resource mask. With "n2"
            // and the mask used as display format, a price of 12.5 shows as 12.50 whether or not
            // the editor has focus.
            txtBundleFixedPrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtBundleFixedPrice.Properties.Mask.EditMask = "n2";
            txtBundleFixedPrice.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtBundleFixedPrice.BindTo("EditValue", _promotion, "BundlePrice");

            txtBundleDiscountPct.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // "p2" is a percent mask, so the stored fraction shows scaled. For example, 0.15
            // appears as 15.00 %.
            txtBundleDiscountPct.Properties.Mask.EditMask = "p2";
            txtBundleDiscountPct.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtBundleDiscountPct.BindTo("EditValue", _promotion, "BundleDiscount");

            txtBundleMinimumPrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtBundleMinimumPrice.Properties.Mask.EditMask = "n2";
            txtBundleMinimumPrice.Properties.Mask.UseMaskAsDisplayFormat = true;
            // MinimumPriceAllowed is also bound through xpcPromotions to textEdit8, textEdit11 and
            // textEdit6. All four editors write the same property.
            txtBundleMinimumPrice.BindTo("EditValue", _promotion, "MinimumPriceAllowed");

            // FinalPriceRoundToDigits is also bound to spinEdit1 on the general page. Both spins
            // are limited to -5 through 5.
            seBundleFinalPriceRoundsTo.BindTo("EditValue", _promotion, "FinalPriceRoundToDigits");
            // ApplyUpToTimes is shared with textEdit9. Both spins accept 1 through 100.
            seBundleApplyUpToTimes.BindTo("EditValue", _promotion, "ApplyUpToTimes");

            // Binding Checked can raise CheckedChanged, and that handler sets the visibility of
            // pnlBundleGwp.
            cbBundleIncludeGwp.BindTo("Checked", _promotion, "GiftWithPurchaseOption");

            txtGwpPurchaseAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtGwpPurchaseAmount.Properties.Mask.EditMask = "n2";
            txtGwpPurchaseAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            // PurchaseAmount is also bound to textEdit5 on the general page, so both editors
            // change one value.
            txtGwpPurchaseAmount.BindTo("EditValue", _promotion, "PurchaseAmount");

            // These button edits hide their text box and only carry the criteria objects. The
            // editing itself happens in their ButtonClick handlers.
            beBundleGwpPurchaseFilter.BindTo("EditValue", _promotion, "PurchaseProductFilterCriteria");
            beBundleGwpDiscountProductFilter.BindTo("EditValue", _promotion, "DiscountProductFilterCriteria");
            seGwpApplyToTimes.BindTo("EditValue", _promotion, "GiftWithPurchaseOptionApplyTimes");

            // The grids edit the promotion's own collections directly. Rows added or changed here
            // are saved with the promotion on commit.
            gcBundleProducts.DataSource = _promotion.PackageCriteria.InvoiceDetailCriteria;
            gcProductFilters.DataSource = _promotion.ProductFilters;
            gcGwpCriteria.DataSource = _promotion.GiftWithPurchasePromoDefinition;
            // This is the same list the product-filter grid shows. A filter appended there becomes
            // available in the gift grid's filter lookup columns.
            bsProductFilters.DataSource = _promotion.ProductFilters;
        }

        /// <summary>
        /// Wired in InitializeComponent. In the designer _uow is null, so the handler hands back
        /// null there.
        /// </summary>
        private void xpcPromotions_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            e.Session = _uow;
        }

        private void labelControl7_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This is the save path. Only Code and Title are checked, and whitespace-only counts as
        /// empty. Nothing is committed while either is missing.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Code is checked before Title. If both are blank, only "Code is required" appears,
            // and the user sees the Title message on the next attempt.
            if (string.IsNullOrWhiteSpace(_promotion.Code))
            {
                XtraMessageBox.Show("Code is required");
            }
            else if (string.IsNullOrWhiteSpace(_promotion.Title))
            {
                XtraMessageBox.Show("Title is required");
            }
            else
            {
                // The promotion is marked modified before the commit, so it is saved even when
                // edits were made only to nested objects.
                _promotion.SetModified();
                // If CommitChanges throws, Close is not reached, so the form stays open with its
                // pending edits.
                _uow.CommitChanges();
                Close();
            }
        }

        /// <summary>
        /// Closes without committing. Pending changes are not written and are dropped with the unit
        /// of work once Dispose releases it.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This is the delete path. The deletion runs only after the user answers Yes, and is
        /// committed at once in the same unit of work.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // The first argument is the message text and the second is the caption, so the box
            // reads "Are You Sure" under the title "Delete promotion".
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Are You Sure", "Delete promotion",
                    MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                // Delete only marks the object in _uow. The next line is what writes the deletion.
                _promotion.Delete();
                _uow.CommitChanges();
                Close();
            }
        }

        /// <summary>
        /// Switching the discount type swaps the amount mask. Percent shows as a percentage ("p2"),
        /// and every other type as a plain number with two decimals ("n2").
        /// </summary>
        private void leDiscountType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // EditValue can be null or hold another type while the form is binding. The
                // unboxing cast then throws, and the catch below leaves the mask unchanged.
                if ((PromotionDiscountType)leDiscountType.EditValue == PromotionDiscountType.Percent)
                {
                    txtDiscountAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    // For example, a stored 0.1 shows as 10.00 % under "p2", while the "n2" branch
                    // would show 10 as 10.00.
                    txtDiscountAmount.Properties.Mask.EditMask = "p2";
                }
                else
                {
                    txtDiscountAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    txtDiscountAmount.Properties.Mask.EditMask = "n2";
                }
            }
            catch (Exception)
            {

                
            }
          
        }

        private void labelControl3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows only the tab pages that belong to the selected promotion type. EditValue must
        /// already hold a PromotionType, and any value outside the cases below throws.
        /// </summary>
        private void lePromotionType_EditValueChanged(object sender, EventArgs e)
        {
           // Unboxing a null EditValue throws NullReferenceException. Unlike the discount-type
           // handler, nothing here catches it.
           var type= (PromotionType)lePromotionType.EditValue;

            // Every page is hidden first, so a page from the previously selected type never stays
            // visible.
            xtpGeneralPromotion.PageVisible = false;
            xtpPackagePromotion.PageVisible = false;
            xtpSalePromotion.PageVisible = false;
            xtpVariableDiscountPromo.PageVisible = false;
            xtpBundle.PageVisible = false;
            xtpGiftWithPurchasePromo.PageVisible = false;
            xtpProductFilters.PageVisible = false;
            
            // Only the gift-with-purchase case sets the selected page. The other cases leave
            // selection to the tab control once the previous page is hidden.
            switch (type)
            {
                case PromotionType.General:
                    xtpGeneralPromotion.PageVisible = true;
                    break;
                    case PromotionType.Package:
                        xtpPackagePromotion.PageVisible = true;
                    break;
                case PromotionType.Sale:
                        xtpSalePromotion.PageVisible = true;
                        break;
                case PromotionType.VariableDiscount:
                        xtpVariableDiscountPromo.PageVisible = true;
                        break;
                case PromotionType.Bundle:
                        xtpBundle.PageVisible = true;
                        break;
                // Gift-with-purchase is the only type that uses two pages, because its criteria
                // grid looks up names from the product filter list. Its page is also selected
                // explicitly.
                case PromotionType.GiftWithPurchase:
                    xtpProductFilters.PageVisible = true;
                        xtpGiftWithPurchasePromo.PageVisible = true;
                    XtraTabControl.SelectedTabPage = xtpGiftWithPurchasePromo;
                        break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

        }

        /// <summary>
        /// The criteria form edits the promotion's PurchaseProductFilterCriteria object in place.
        /// There is no result to copy back afterwards.
        /// </summary>
        private void buttonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // This is the same PurchaseProductFilterCriteria object that beBundleGwpPurchaseFilter
            // opens on the bundle page, so edits from either button land on one object.
            var productForm = new ProductCriteriaForm(_promotion.PurchaseProductFilterCriteria, AppSession);

            productForm.ShowDialog(this);
            txtDiscountAmount.Focus();


        }

        private void buttonEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the criteria editor for the focused bundle row. When no row is focused, nothing
        /// happens.
        /// </summary>
        private void ribeBundleGrid_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The as-cast yields null when nothing usable is focused, and the early return then
            // skips the dialog.
            var packageInvoiceDetailFilterCriteria = gridView1.GetFocusedRow() as PackageInvoiceDetailCriteria;
            if (packageInvoiceDetailFilterCriteria == null) return;

            // The row's own PurchaseProductFilterCriteria is handed to the dialog and edited in
            // place.
            var productForm = new ProductCriteriaForm(packageInvoiceDetailFilterCriteria.PurchaseProductFilterCriteria, AppSession);
            productForm.ShowDialog(this);
            // The row is redrawn because the criteria were changed in place and the grid does not
            // see that change on its own.
            gridView1.RefreshRow(gridView1.FocusedRowHandle);


        }

        /// <summary>
        /// The gift-with-purchase fields are only shown while the option is checked. Their bound
        /// values stay on the promotion either way.
        /// </summary>
        private void cbBundleIncludeGwp_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires only when the value actually changes. With a stored false and
            // an unchecked default, the panel keeps the visibility it got from resources.
            pnlBundleGwp.Visible = cbBundleIncludeGwp.Checked;
        }

        private void beBundleGwpPurchaseFilter_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // This opens the same object as buttonEdit1 on the general page.
            var productForm = new ProductCriteriaForm(_promotion.PurchaseProductFilterCriteria, AppSession);

            productForm.ShowDialog(this);

            txtBundleMinimumPrice.Focus();
            beBundleGwpPurchaseFilter.Focus();
        }

        private void beBundleGwpDiscountProductFilter_ButtonClick(object sender, ButtonPressedEventArgs e)
        {

            // DiscountProductFilterCriteria is also shown by propertyGridControl2 and
            // propertyGridControl5, so all three reflect the same object.
            var productForm = new ProductCriteriaForm(_promotion.DiscountProductFilterCriteria, AppSession);

            productForm.ShowDialog(this);

            txtBundleMinimumPrice.Focus();
            beBundleGwpDiscountProductFilter.Focus();
        }

        /// <summary>
        /// The as-cast yields null for a null or non-bundle EditValue, and then visibility is left
        /// as it was. Any bundle type other than the two handled here also keeps the current
        /// visibility.
        /// </summary>
        private void bundleTypeLookup_EditValueChanged(object sender, EventArgs e)
        {
            // A boxed enum unboxes into the nullable type through as, so a valid bundle type
            // arrives with HasValue set.
            PromotionBundleType? bundleType = bundleTypeLookup.EditValue as PromotionBundleType?;

            if (bundleType.HasValue)
            {
                switch (bundleType.Value)
                {
                    // For example, choosing BuyNgetDisc shows the discount percent editor and
                    // hides the fixed price editor. Both stay bound, so the hidden BundlePrice
                    // keeps its value.
                    case PromotionBundleType.BuyNgetDisc:
                        txtBundleDiscountPct.Visible = true;
                        lblBundleDiscountPct.Visible = true;

                        txtBundleFixedPrice.Visible = false;
                        lblBundleFixedPrice.Visible = false;

                        break;

                    case PromotionBundleType.BundleFixPrice:
                        txtBundleDiscountPct.Visible = false;
                        lblBundleDiscountPct.Visible = false;

                        txtBundleFixedPrice.Visible = true;
                        lblBundleFixedPrice.Visible = true;
                        break;
                }

            }

           
        }

        /// <summary>
        /// Only the Append button is intercepted. Other navigator buttons keep their default
        /// behaviour.
        /// </summary>
        private void gcProductFilters_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Buttons are compared by reference against the navigator's Append button.
            if (e.Button == gcProductFilters.EmbeddedNavigator.Buttons.Append)
            {
                // Handled stops the grid from appending a blank row. The filter is added only once
                // the dialog returns OK, so cancelling leaves the list unchanged.
                e.Handled = true;
                var item = new ProductFilterCriteria();
                // Unlike the bundle and general criteria buttons, this form also receives the
                // promotion itself.
                var frm = new ProductCriteriaForm(item, AppSession, _promotion);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {

                    _promotion.ProductFilters.Add(item);
                    // The grid is told to re-read its source so the appended filter appears as a
                    // row.
                    gcProductFilters.RefreshDataSource();
                  
                }

            }
        }

        /// <summary>
        /// Edits the focused product filter in place. The row is refreshed whatever the dialog
        /// result is, because changes made before cancelling are already on the object.
        /// </summary>
        private void repositoryItemButtonEdit2_Click(object sender, EventArgs e)
        {
            // gridView3 is the main view of gcProductFilters, so its focused row is a
            // ProductFilterCriteria or null.
            var selected = gridView3.GetFocusedRow() as ProductFilterCriteria;

            if (selected == null)
                return;

            var frm = new ProductCriteriaForm(selected, AppSession,_promotion);
            frm.ShowDialog(this);

            gridView3.RefreshRow(gridView3.FocusedRowHandle);
          
        }

        private void gcProductFilters_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Components and controls are disposed first, and the unit of work last. Setting _uow to
        /// null makes a repeated call skip the second dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing && _uow != null)
            {
                _uow.Dispose();
                _uow = null;
            }
        }

        /// <summary>
        /// Builds the controls, wires the event handlers and adds the bindings against
        /// xpcPromotions. Captions, sizes and many masks come from resources. The gift grid has two
        /// levels: gridView2 shows GiftWithPurchasePromoGroup rows, and its "GiftProductCriteria"
        /// relation opens in gvGiftProductCriteria. ShowOnlyPredefinedDetails keeps any other
        /// relation from appearing as a detail. The filter columns of both levels use
        /// repositoryItemLookUpEdit1, which draws its items from bsProductFilters.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(PromotionsPanelDetailForm));
            var gridLevelNode1 = new GridLevelNode();
            var gridLevelNode2 = new GridLevelNode();
            var editorButtonImageOptions1 = new EditorButtonImageOptions();
            var serializableAppearanceObject1 = new SerializableAppearanceObject();
            var serializableAppearanceObject2 = new SerializableAppearanceObject();
            var serializableAppearanceObject3 = new SerializableAppearanceObject();
            var serializableAppearanceObject4 = new SerializableAppearanceObject();
            var editorButtonImageOptions2 = new EditorButtonImageOptions();
            var serializableAppearanceObject5 = new SerializableAppearanceObject();
            var serializableAppearanceObject6 = new SerializableAppearanceObject();
            var serializableAppearanceObject7 = new SerializableAppearanceObject();
            var serializableAppearanceObject8 = new SerializableAppearanceObject();
            var editorButtonImageOptions3 = new EditorButtonImageOptions();
            var serializableAppearanceObject9 = new SerializableAppearanceObject();
            var serializableAppearanceObject10 = new SerializableAppearanceObject();
            var serializableAppearanceObject11 = new SerializableAppearanceObject();
            var serializableAppearanceObject12 = new SerializableAppearanceObject();
            var editorButtonImageOptions4 = new EditorButtonImageOptions();
            var serializableAppearanceObject13 = new SerializableAppearanceObject();
            var serializableAppearanceObject14 = new SerializableAppearanceObject();
            var serializableAppearanceObject15 = new SerializableAppearanceObject();
            var serializableAppearanceObject16 = new SerializableAppearanceObject();
            gvGiftProductCriteria = new GridView();
            colDiscountAmountForUpgrades = new GridColumn();
            repositoryItemTextEdit3 = new RepositoryItemTextEdit();
            colFreeProductFilterCriteria = new GridColumn();
            repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
            bsProductFilters = new BindingSource(components);
            colUpgradeProductFilterCriteria = new GridColumn();
            gcGwpCriteria = new GridControl();
            bsGiftWithPurchaseCriteria = new BindingSource(components);
            gridView2 = new GridView();
            colMinimumPurchaseAmount = new GridColumn();
            colMaximumPurchaseAmount = new GridColumn();
            colMinimumPurchaseQty = new GridColumn();
            colMaximumPurchaseQty = new GridColumn();
            colIncludeProductFilterCriteria = new GridColumn();
            repositoryItemTextEdit2 = new RepositoryItemTextEdit();
            repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            lblCode = new LabelControl();
            textEdit1 = new TextEdit();
            xpcPromotions = new XPCollection(components);
            labelControl1 = new LabelControl();
            textEdit2 = new TextEdit();
            labelControl2 = new LabelControl();
            labelControl3 = new LabelControl();
            textEdit3 = new DateEdit();
            textEdit4 = new DateEdit();
            propertyGridControl1 = new PropertyGridControl();
            labelControl4 = new LabelControl();
            textEdit5 = new TextEdit();
            labelControl5 = new LabelControl();
            labelControl6 = new LabelControl();
            propertyGridControl2 = new PropertyGridControl();
            txtDiscountAmount = new TextEdit();
            labelControl7 = new LabelControl();
            labelControl8 = new LabelControl();
            labelControl9 = new LabelControl();
            leDiscountType = new LookUpEdit();
            leApplyTo = new LookUpEdit();
            simpleButton1 = new SimpleButton();
            simpleButton2 = new SimpleButton();
            simpleButton3 = new SimpleButton();
            ckTaxInclusive = new CheckBox();
            textEdit7 = new TextEdit();
            labelControl10 = new LabelControl();
            textEdit8 = new TextEdit();
            labelControl11 = new LabelControl();
            labelControl12 = new LabelControl();
            textEdit9 = new SpinEdit();
            XtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            xtpGeneralPromotion = new XtraTabPage();
            buttonEdit1 = new ButtonEdit();
            labelControl19 = new LabelControl();
            checkBox1 = new CheckBox();
            labelControl16 = new LabelControl();
            spinEdit1 = new SpinEdit();
            xtpPackagePromotion = new XtraTabPage();
            textEdit11 = new TextEdit();
            labelControl15 = new LabelControl();
            labelControl14 = new LabelControl();
            textEdit10 = new TextEdit();
            propertyGridControl3 = new PropertyGridControl();
            xtpSalePromotion = new XtraTabPage();
            propertyGridControl4 = new PropertyGridControl();
            xtpVariableDiscountPromo = new XtraTabPage();
            labelControl22 = new LabelControl();
            labelControl21 = new LabelControl();
            labelControl18 = new LabelControl();
            propertyGridControl6 = new PropertyGridControl();
            propertyGridControl5 = new PropertyGridControl();
            labelControl17 = new LabelControl();
            xtpBundle = new XtraTabPage();
            leBundleDiscountStrategy = new LookUpEdit();
            labelControl24 = new LabelControl();
            pnlBundleGwp = new PanelControl();
            labelControl29 = new LabelControl();
            labelControl33 = new LabelControl();
            labelControl28 = new LabelControl();
            seGwpApplyToTimes = new SpinEdit();
            beBundleGwpDiscountProductFilter = new ButtonEdit();
            txtGwpPurchaseAmount = new TextEdit();
            labelControl30 = new LabelControl();
            beBundleGwpPurchaseFilter = new ButtonEdit();
            labelControl32 = new LabelControl();
            labelControl31 = new LabelControl();
            seBundleApplyUpToTimes = new SpinEdit();
            cbBundleIncludeGwp = new CheckBox();
            labelControl27 = new LabelControl();
            bundleTypeLookup = new LookUpEdit();
            labelControl26 = new LabelControl();
            toolTipController1 = new ToolTipController(components);
            lblBundleDiscountPct = new LabelControl();
            txtBundleDiscountPct = new TextEdit();
            lblBundleFixedPrice = new LabelControl();
            txtBundleFixedPrice = new TextEdit();
            labelControl20 = new LabelControl();
            seBundleFinalPriceRoundsTo = new SpinEdit();
            txtBundleMinimumPrice = new TextEdit();
            labelControl23 = new LabelControl();
            gcBundleProducts = new GridControl();
            gridView1 = new GridView();
            gcolBundleProductFilterCriteria = new GridColumn();
            ribeBundleGrid = new RepositoryItemButtonEdit();
            gcolBundleQty = new GridColumn();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            xtpGiftWithPurchasePromo = new XtraTabPage();
            xtpProductFilters = new XtraTabPage();
            gcProductFilters = new GridControl();
            gridView3 = new GridView();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            repositoryItemButtonEdit2 = new RepositoryItemButtonEdit();
            lePromotionType = new LookUpEdit();
            labelControl13 = new LabelControl();
            textEdit6 = new TextEdit();
            labelControl25 = new LabelControl();
            ((ISupportInitialize)gvGiftProductCriteria).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit3).BeginInit();
            ((ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
            ((ISupportInitialize)bsProductFilters).BeginInit();
            ((ISupportInitialize)gcGwpCriteria).BeginInit();
            ((ISupportInitialize)bsGiftWithPurchaseCriteria).BeginInit();
            ((ISupportInitialize)gridView2).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((ISupportInitialize)textEdit1.Properties).BeginInit();
            ((ISupportInitialize)xpcPromotions).BeginInit();
            ((ISupportInitialize)textEdit2.Properties).BeginInit();
            ((ISupportInitialize)textEdit3.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)textEdit3.Properties).BeginInit();
            ((ISupportInitialize)textEdit4.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)textEdit4.Properties).BeginInit();
            ((ISupportInitialize)propertyGridControl1).BeginInit();
            ((ISupportInitialize)textEdit5.Properties).BeginInit();
            ((ISupportInitialize)propertyGridControl2).BeginInit();
            ((ISupportInitialize)txtDiscountAmount.Properties).BeginInit();
            ((ISupportInitialize)leDiscountType.Properties).BeginInit();
            ((ISupportInitialize)leApplyTo.Properties).BeginInit();
            ((ISupportInitialize)textEdit7.Properties).BeginInit();
            ((ISupportInitialize)textEdit8.Properties).BeginInit();
            ((ISupportInitialize)textEdit9.Properties).BeginInit();
            ((ISupportInitialize)XtraTabControl).BeginInit();
            XtraTabControl.SuspendLayout();
            xtpGeneralPromotion.SuspendLayout();
            ((ISupportInitialize)buttonEdit1.Properties).BeginInit();
            ((ISupportInitialize)spinEdit1.Properties).BeginInit();
            xtpPackagePromotion.SuspendLayout();
            ((ISupportInitialize)textEdit11.Properties).BeginInit();
            ((ISupportInitialize)textEdit10.Properties).BeginInit();
            ((ISupportInitialize)propertyGridControl3).BeginInit();
            xtpSalePromotion.SuspendLayout();
            ((ISupportInitialize)propertyGridControl4).BeginInit();
            xtpVariableDiscountPromo.SuspendLayout();
            ((ISupportInitialize)propertyGridControl6).BeginInit();
            ((ISupportInitialize)propertyGridControl5).BeginInit();
            xtpBundle.SuspendLayout();
            ((ISupportInitialize)leBundleDiscountStrategy.Properties).BeginInit();
            ((ISupportInitialize)pnlBundleGwp).BeginInit();
            pnlBundleGwp.SuspendLayout();
            ((ISupportInitialize)seGwpApplyToTimes.Properties).BeginInit();
            ((ISupportInitialize)beBundleGwpDiscountProductFilter.Properties).BeginInit();
            ((ISupportInitialize)txtGwpPurchaseAmount.Properties).BeginInit();
            ((ISupportInitialize)beBundleGwpPurchaseFilter.Properties).BeginInit();
            ((ISupportInitialize)seBundleApplyUpToTimes.Properties).BeginInit();
            ((ISupportInitialize)bundleTypeLookup.Properties).BeginInit();
            ((ISupportInitialize)txtBundleDiscountPct.Properties).BeginInit();
            ((ISupportInitialize)txtBundleFixedPrice.Properties).BeginInit();
            ((ISupportInitialize)seBundleFinalPriceRoundsTo.Properties).BeginInit();
            ((ISupportInitialize)txtBundleMinimumPrice.Properties).BeginInit();
            ((ISupportInitialize)gcBundleProducts).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)ribeBundleGrid).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            xtpGiftWithPurchasePromo.SuspendLayout();
            xtpProductFilters.SuspendLayout();
            ((ISupportInitialize)gcProductFilters).BeginInit();
            ((ISupportInitialize)gridView3).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit2).BeginInit();
            ((ISupportInitialize)lePromotionType.Properties).BeginInit();
            ((ISupportInitialize)textEdit6.Properties).BeginInit();
            SuspendLayout();
            // 
            // gvGiftProductCriteria
            // 
            gvGiftProductCriteria.Columns.AddRange(new GridColumn[] { colDiscountAmountForUpgrades, colFreeProductFilterCriteria, colUpgradeProductFilterCriteria });
            gvGiftProductCriteria.GridControl = gcGwpCriteria;
            gvGiftProductCriteria.Name = "gvGiftProductCriteria";
            gvGiftProductCriteria.OptionsDetail.AllowExpandEmptyDetails = true;
            gvGiftProductCriteria.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gvGiftProductCriteria.OptionsView.ShowGroupPanel = false;
            // 
            // colDiscountAmountForUpgrades
            // 
            colDiscountAmountForUpgrades.ColumnEdit = repositoryItemTextEdit3;
            colDiscountAmountForUpgrades.FieldName = "DiscountAmountForUpgrades";
            colDiscountAmountForUpgrades.Name = "colDiscountAmountForUpgrades";
            resources.ApplyResources(colDiscountAmountForUpgrades, "colDiscountAmountForUpgrades");
            // 
            // repositoryItemTextEdit3
            // 
            resources.ApplyResources(repositoryItemTextEdit3, "repositoryItemTextEdit3");
            repositoryItemTextEdit3.DisplayFormat.FormatString = "c2";
            repositoryItemTextEdit3.DisplayFormat.FormatType = FormatType.Numeric;
            repositoryItemTextEdit3.EditFormat.FormatString = "c2";
            repositoryItemTextEdit3.EditFormat.FormatType = FormatType.Numeric;
            repositoryItemTextEdit3.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            repositoryItemTextEdit3.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // colFreeProductFilterCriteria
            // 
            colFreeProductFilterCriteria.ColumnEdit = repositoryItemLookUpEdit1;
            colFreeProductFilterCriteria.FieldName = "FreeProductFilterCriteria";
            colFreeProductFilterCriteria.Name = "colFreeProductFilterCriteria";
            resources.ApplyResources(colFreeProductFilterCriteria, "colFreeProductFilterCriteria");
            // 
            // repositoryItemLookUpEdit1
            // 
            resources.ApplyResources(repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit1.Buttons")) });
            repositoryItemLookUpEdit1.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1")) });
            repositoryItemLookUpEdit1.DataSource = bsProductFilters;
            repositoryItemLookUpEdit1.DisplayMember = "Name";
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            repositoryItemLookUpEdit1.ValueMember = "Gid";
            // 
            // bsProductFilters
            // 
            bsProductFilters.DataSource = typeof(ProductFilterCriteria);
            // 
            // colUpgradeProductFilterCriteria
            // 
            colUpgradeProductFilterCriteria.ColumnEdit = repositoryItemLookUpEdit1;
            colUpgradeProductFilterCriteria.FieldName = "UpgradeProductFilterCriteria";
            colUpgradeProductFilterCriteria.Name = "colUpgradeProductFilterCriteria";
            resources.ApplyResources(colUpgradeProductFilterCriteria, "colUpgradeProductFilterCriteria");
            // 
            // gcGwpCriteria
            // 
            resources.ApplyResources(gcGwpCriteria, "gcGwpCriteria");
            gcGwpCriteria.DataSource = bsGiftWithPurchaseCriteria;
            gcGwpCriteria.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gcGwpCriteria.EmbeddedNavigator.Buttons.Edit.Visible = false;
            gcGwpCriteria.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gcGwpCriteria.EmbeddedNavigator.Buttons.First.Visible = false;
            gcGwpCriteria.EmbeddedNavigator.Buttons.Last.Visible = false;
            gcGwpCriteria.EmbeddedNavigator.Buttons.Next.Visible = false;
            gcGwpCriteria.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gcGwpCriteria.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gcGwpCriteria.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gcGwpCriteria.EmbeddedNavigator.TextStringFormat = resources.GetString("gcGwpCriteria.EmbeddedNavigator.TextStringFormat");
            gridLevelNode1.LevelTemplate = gvGiftProductCriteria;
            gridLevelNode1.RelationName = "GiftProductCriteria";
            gridLevelNode2.RelationName = "Level1";
            gcGwpCriteria.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1, gridLevelNode2 });
            gcGwpCriteria.MainView = gridView2;
            gcGwpCriteria.Name = "gcGwpCriteria";
            gcGwpCriteria.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit2, repositoryItemButtonEdit1, repositoryItemTextEdit3, repositoryItemLookUpEdit1 });
            gcGwpCriteria.ShowOnlyPredefinedDetails = true;
            gcGwpCriteria.UseEmbeddedNavigator = true;
            gcGwpCriteria.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView2, gvGiftProductCriteria });
            // 
            // bsGiftWithPurchaseCriteria
            // 
            bsGiftWithPurchaseCriteria.DataSource = typeof(GiftWithPurchasePromoGroup);
            // 
            // gridView2
            // 
            gridView2.Appearance.TopNewRow.BackColor = Color.FromArgb(224, 224, 224);
            gridView2.Appearance.TopNewRow.Options.UseBackColor = true;
            gridView2.Columns.AddRange(new GridColumn[] { colMinimumPurchaseAmount, colMaximumPurchaseAmount, colMinimumPurchaseQty, colMaximumPurchaseQty, colIncludeProductFilterCriteria });
            gridView2.GridControl = gcGwpCriteria;
            gridView2.Name = "gridView2";
            gridView2.OptionsDetail.AllowExpandEmptyDetails = true;
            gridView2.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colMinimumPurchaseAmount
            // 
            resources.ApplyResources(colMinimumPurchaseAmount, "colMinimumPurchaseAmount");
            colMinimumPurchaseAmount.ColumnEdit = repositoryItemTextEdit3;
            colMinimumPurchaseAmount.FieldName = "MinimumPurchaseAmount";
            colMinimumPurchaseAmount.MaxWidth = 160;
            colMinimumPurchaseAmount.MinWidth = 90;
            colMinimumPurchaseAmount.Name = "colMinimumPurchaseAmount";
            // 
            // colMaximumPurchaseAmount
            // 
            resources.ApplyResources(colMaximumPurchaseAmount, "colMaximumPurchaseAmount");
            colMaximumPurchaseAmount.ColumnEdit = repositoryItemTextEdit3;
            colMaximumPurchaseAmount.FieldName = "MaximumPurchaseAmount";
            colMaximumPurchaseAmount.MaxWidth = 160;
            colMaximumPurchaseAmount.MinWidth = 90;
            colMaximumPurchaseAmount.Name = "colMaximumPurchaseAmount";
            // 
            // colMinimumPurchaseQty
            // 
            resources.ApplyResources(colMinimumPurchaseQty, "colMinimumPurchaseQty");
            colMinimumPurchaseQty.FieldName = "MinimumPurchaseQty";
            colMinimumPurchaseQty.MaxWidth = 50;
            colMinimumPurchaseQty.MinWidth = 50;
            colMinimumPurchaseQty.Name = "colMinimumPurchaseQty";
            // 
            // colMaximumPurchaseQty
            // 
            resources.ApplyResources(colMaximumPurchaseQty, "colMaximumPurchaseQty");
            colMaximumPurchaseQty.FieldName = "MaximumPurchaseQty";
            colMaximumPurchaseQty.MaxWidth = 50;
            colMaximumPurchaseQty.MinWidth = 50;
            colMaximumPurchaseQty.Name = "colMaximumPurchaseQty";
            // 
            // colIncludeProductFilterCriteria
            // 
            resources.ApplyResources(colIncludeProductFilterCriteria, "colIncludeProductFilterCriteria");
            colIncludeProductFilterCriteria.ColumnEdit = repositoryItemLookUpEdit1;
            colIncludeProductFilterCriteria.FieldName = "IncludeProductFilterCriteria";
            colIncludeProductFilterCriteria.MaxWidth = 100;
            colIncludeProductFilterCriteria.Name = "colIncludeProductFilterCriteria";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(repositoryItemTextEdit2, "repositoryItemTextEdit2");
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions1");
            repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemButtonEdit1.Buttons"), resources.GetString("repositoryItemButtonEdit1.Buttons1"), (int)resources.GetObject("repositoryItemButtonEdit1.Buttons2"), (bool)resources.GetObject("repositoryItemButtonEdit1.Buttons3"), (bool)resources.GetObject("repositoryItemButtonEdit1.Buttons4"), (bool)resources.GetObject("repositoryItemButtonEdit1.Buttons5"), editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryItemButtonEdit1.Buttons6"), resources.GetObject("repositoryItemButtonEdit1.Buttons7"), (SuperToolTip)resources.GetObject("repositoryItemButtonEdit1.Buttons8"), (ToolTipAnchor)resources.GetObject("repositoryItemButtonEdit1.Buttons9")) });
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            repositoryItemButtonEdit1.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // lblCode
            // 
            resources.ApplyResources(lblCode, "lblCode");
            lblCode.Name = "lblCode";
            // 
            // textEdit1
            // 
            textEdit1.DataBindings.Add(new Binding("EditValue", xpcPromotions, "Code", true));
            resources.ApplyResources(textEdit1, "textEdit1");
            textEdit1.Name = "textEdit1";
            // 
            // xpcPromotions
            // 
            xpcPromotions.ObjectType = typeof(Promotion);
            xpcPromotions.ResolveSession += xpcPromotions_ResolveSession;
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // textEdit2
            // 
            resources.ApplyResources(textEdit2, "textEdit2");
            textEdit2.DataBindings.Add(new Binding("EditValue", xpcPromotions, "Title", true));
            textEdit2.Name = "textEdit2";
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            labelControl3.Click += labelControl3_Click;
            // 
            // textEdit3
            // 
            resources.ApplyResources(textEdit3, "textEdit3");
            textEdit3.DataBindings.Add(new Binding("EditValue", xpcPromotions, "StartDate", true));
            textEdit3.Name = "textEdit3";
            textEdit3.Properties.Appearance.Options.UseTextOptions = true;
            textEdit3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit3.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("textEdit3.Properties.Buttons")) });
            textEdit3.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("textEdit3.Properties.CalendarTimeProperties.Buttons")) });
            // 
            // textEdit4
            // 
            resources.ApplyResources(textEdit4, "textEdit4");
            textEdit4.DataBindings.Add(new Binding("EditValue", xpcPromotions, "EndDate", true));
            textEdit4.Name = "textEdit4";
            textEdit4.Properties.Appearance.Options.UseTextOptions = true;
            textEdit4.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit4.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("textEdit4.Properties.Buttons")) });
            textEdit4.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("textEdit4.Properties.CalendarTimeProperties.Buttons")) });
            // 
            // propertyGridControl1
            // 
            resources.ApplyResources(propertyGridControl1, "propertyGridControl1");
            propertyGridControl1.Cursor = Cursors.Default;
            propertyGridControl1.DataBindings.Add(new Binding("SelectedObject", xpcPromotions, "PurchaseProductFilterCriteria", true, DataSourceUpdateMode.OnPropertyChanged));
            propertyGridControl1.Name = "propertyGridControl1";
            propertyGridControl1.OptionsView.AllowReadOnlyRowAppearance = DefaultBoolean.True;
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // textEdit5
            // 
            textEdit5.DataBindings.Add(new Binding("EditValue", xpcPromotions, "PurchaseAmount", true));
            resources.ApplyResources(textEdit5, "textEdit5");
            textEdit5.Name = "textEdit5";
            textEdit5.Properties.Appearance.Options.UseTextOptions = true;
            textEdit5.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit5.Properties.Mask.EditMask = resources.GetString("textEdit5.Properties.Mask.EditMask");
            textEdit5.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEdit5.Properties.Mask.MaskType");
            textEdit5.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("textEdit5.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // labelControl5
            // 
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Name = "labelControl6";
            // 
            // propertyGridControl2
            // 
            resources.ApplyResources(propertyGridControl2, "propertyGridControl2");
            propertyGridControl2.Cursor = Cursors.Default;
            propertyGridControl2.DataBindings.Add(new Binding("SelectedObject", xpcPromotions, "DiscountProductFilterCriteria", true));
            propertyGridControl2.Name = "propertyGridControl2";
            propertyGridControl2.OptionsView.AllowReadOnlyRowAppearance = DefaultBoolean.True;
            // 
            // txtDiscountAmount
            // 
            txtDiscountAmount.DataBindings.Add(new Binding("EditValue", xpcPromotions, "DiscountAmount", true));
            resources.ApplyResources(txtDiscountAmount, "txtDiscountAmount");
            txtDiscountAmount.Name = "txtDiscountAmount";
            txtDiscountAmount.Properties.Appearance.Options.UseTextOptions = true;
            txtDiscountAmount.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtDiscountAmount.Properties.Mask.EditMask = resources.GetString("txtDiscountAmount.Properties.Mask.EditMask");
            txtDiscountAmount.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtDiscountAmount.Properties.Mask.MaskType");
            txtDiscountAmount.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtDiscountAmount.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // labelControl7
            // 
            resources.ApplyResources(labelControl7, "labelControl7");
            labelControl7.Name = "labelControl7";
            labelControl7.Click += labelControl7_Click;
            // 
            // labelControl8
            // 
            resources.ApplyResources(labelControl8, "labelControl8");
            labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            resources.ApplyResources(labelControl9, "labelControl9");
            labelControl9.Name = "labelControl9";
            // 
            // leDiscountType
            // 
            leDiscountType.DataBindings.Add(new Binding("EditValue", xpcPromotions, "DiscountType", true));
            resources.ApplyResources(leDiscountType, "leDiscountType");
            leDiscountType.Name = "leDiscountType";
            leDiscountType.Properties.Appearance.Options.UseTextOptions = true;
            leDiscountType.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            leDiscountType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("leDiscountType.Properties.Buttons")) });
            leDiscountType.Properties.NullText = resources.GetString("leDiscountType.Properties.NullText");
            leDiscountType.EditValueChanged += leDiscountType_EditValueChanged;
            // 
            // leApplyTo
            // 
            leApplyTo.DataBindings.Add(new Binding("EditValue", xpcPromotions, "ApplyTo", true));
            resources.ApplyResources(leApplyTo, "leApplyTo");
            leApplyTo.Name = "leApplyTo";
            leApplyTo.Properties.Appearance.Options.UseTextOptions = true;
            leApplyTo.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            leApplyTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("leApplyTo.Properties.Buttons")) });
            leApplyTo.Properties.NullText = resources.GetString("leApplyTo.Properties.NullText");
            // 
            // simpleButton1
            // 
            resources.ApplyResources(simpleButton1, "simpleButton1");
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Click += simpleButton1_Click;
            // 
            // simpleButton2
            // 
            resources.ApplyResources(simpleButton2, "simpleButton2");
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Click += simpleButton2_Click;
            // 
            // simpleButton3
            // 
            resources.ApplyResources(simpleButton3, "simpleButton3");
            simpleButton3.Name = "simpleButton3";
            simpleButton3.Click += simpleButton3_Click;
            // 
            // ckTaxInclusive
            // 
            resources.ApplyResources(ckTaxInclusive, "ckTaxInclusive");
            ckTaxInclusive.DataBindings.Add(new Binding("Checked", xpcPromotions, "IsTaxInclusive", true));
            ckTaxInclusive.Name = "ckTaxInclusive";
            ckTaxInclusive.UseVisualStyleBackColor = true;
            // 
            // textEdit7
            // 
            textEdit7.DataBindings.Add(new Binding("EditValue", xpcPromotions, "PurchaseNumberOfItems", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(textEdit7, "textEdit7");
            textEdit7.Name = "textEdit7";
            textEdit7.Properties.Appearance.Options.UseTextOptions = true;
            textEdit7.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit7.Properties.Mask.EditMask = resources.GetString("textEdit7.Properties.Mask.EditMask");
            textEdit7.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEdit7.Properties.Mask.MaskType");
            textEdit7.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("textEdit7.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // labelControl10
            // 
            resources.ApplyResources(labelControl10, "labelControl10");
            labelControl10.Name = "labelControl10";
            // 
            // textEdit8
            // 
            textEdit8.DataBindings.Add(new Binding("EditValue", xpcPromotions, "MinimumPriceAllowed", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(textEdit8, "textEdit8");
            textEdit8.Name = "textEdit8";
            textEdit8.Properties.Appearance.Options.UseTextOptions = true;
            textEdit8.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit8.Properties.Mask.EditMask = resources.GetString("textEdit8.Properties.Mask.EditMask");
            textEdit8.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEdit8.Properties.Mask.MaskType");
            textEdit8.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("textEdit8.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // labelControl11
            // 
            resources.ApplyResources(labelControl11, "labelControl11");
            labelControl11.Name = "labelControl11";
            // 
            // labelControl12
            // 
            resources.ApplyResources(labelControl12, "labelControl12");
            labelControl12.Name = "labelControl12";
            // 
            // textEdit9
            // 
            textEdit9.DataBindings.Add(new Binding("EditValue", xpcPromotions, "ApplyUpToTimes", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(textEdit9, "textEdit9");
            textEdit9.Name = "textEdit9";
            textEdit9.Properties.Appearance.Options.UseTextOptions = true;
            textEdit9.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit9.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("textEdit9.Properties.Buttons")) });
            textEdit9.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            textEdit9.Properties.Mask.EditMask = resources.GetString("textEdit9.Properties.Mask.EditMask");
            textEdit9.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("textEdit9.Properties.Mask.UseMaskAsDisplayFormat");
            textEdit9.Properties.MaxValue = 100M;
            textEdit9.Properties.MinValue = 1M;
            // 
            // XtraTabControl
            // 
            resources.ApplyResources(XtraTabControl, "XtraTabControl");
            XtraTabControl.Name = "XtraTabControl";
            XtraTabControl.SelectedTabPage = xtpGeneralPromotion;
            XtraTabControl.TabPages.AddRange(new XtraTabPage[] { xtpGeneralPromotion, xtpPackagePromotion, xtpSalePromotion, xtpVariableDiscountPromo, xtpBundle, xtpGiftWithPurchasePromo, xtpProductFilters });
            // 
            // xtpGeneralPromotion
            // 
            xtpGeneralPromotion.Controls.Add(buttonEdit1);
            xtpGeneralPromotion.Controls.Add(labelControl19);
            xtpGeneralPromotion.Controls.Add(checkBox1);
            xtpGeneralPromotion.Controls.Add(labelControl16);
            xtpGeneralPromotion.Controls.Add(spinEdit1);
            xtpGeneralPromotion.Controls.Add(labelControl4);
            xtpGeneralPromotion.Controls.Add(labelControl12);
            xtpGeneralPromotion.Controls.Add(textEdit9);
            xtpGeneralPromotion.Controls.Add(textEdit8);
            xtpGeneralPromotion.Controls.Add(leApplyTo);
            xtpGeneralPromotion.Controls.Add(labelControl11);
            xtpGeneralPromotion.Controls.Add(leDiscountType);
            xtpGeneralPromotion.Controls.Add(textEdit7);
            xtpGeneralPromotion.Controls.Add(textEdit5);
            xtpGeneralPromotion.Controls.Add(labelControl10);
            xtpGeneralPromotion.Controls.Add(propertyGridControl1);
            xtpGeneralPromotion.Controls.Add(labelControl5);
            xtpGeneralPromotion.Controls.Add(labelControl7);
            xtpGeneralPromotion.Controls.Add(txtDiscountAmount);
            xtpGeneralPromotion.Controls.Add(propertyGridControl2);
            xtpGeneralPromotion.Controls.Add(labelControl9);
            xtpGeneralPromotion.Controls.Add(labelControl6);
            xtpGeneralPromotion.Controls.Add(labelControl8);
            xtpGeneralPromotion.Name = "xtpGeneralPromotion";
            resources.ApplyResources(xtpGeneralPromotion, "xtpGeneralPromotion");
            // 
            // buttonEdit1
            // 
            buttonEdit1.DataBindings.Add(new Binding("EditValue", xpcPromotions, "PurchaseProductFilterCriteria", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(buttonEdit1, "buttonEdit1");
            buttonEdit1.Name = "buttonEdit1";
            buttonEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            buttonEdit1.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            buttonEdit1.ButtonClick += buttonEdit1_ButtonClick;
            buttonEdit1.EditValueChanged += buttonEdit1_EditValueChanged;
            // 
            // labelControl19
            // 
            resources.ApplyResources(labelControl19, "labelControl19");
            labelControl19.Name = "labelControl19";
            // 
            // checkBox1
            // 
            checkBox1.DataBindings.Add(new Binding("Checked", xpcPromotions, "CanDiscountQualifyingItems", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(checkBox1, "checkBox1");
            checkBox1.Name = "checkBox1";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // labelControl16
            // 
            resources.ApplyResources(labelControl16, "labelControl16");
            labelControl16.Name = "labelControl16";
            // 
            // spinEdit1
            // 
            spinEdit1.DataBindings.Add(new Binding("EditValue", xpcPromotions, "FinalPriceRoundToDigits", true));
            resources.ApplyResources(spinEdit1, "spinEdit1");
            spinEdit1.Name = "spinEdit1";
            spinEdit1.Properties.Appearance.Options.UseTextOptions = true;
            spinEdit1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            spinEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("spinEdit1.Properties.Buttons")) });
            spinEdit1.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            spinEdit1.Properties.Mask.EditMask = resources.GetString("spinEdit1.Properties.Mask.EditMask");
            spinEdit1.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("spinEdit1.Properties.Mask.UseMaskAsDisplayFormat");
            spinEdit1.Properties.MaxValue = 5M;
            spinEdit1.Properties.MinValue = -5M;
            // 
            // xtpPackagePromotion
            // 
            xtpPackagePromotion.Controls.Add(textEdit11);
            xtpPackagePromotion.Controls.Add(labelControl15);
            xtpPackagePromotion.Controls.Add(labelControl14);
            xtpPackagePromotion.Controls.Add(textEdit10);
            xtpPackagePromotion.Controls.Add(propertyGridControl3);
            xtpPackagePromotion.Name = "xtpPackagePromotion";
            resources.ApplyResources(xtpPackagePromotion, "xtpPackagePromotion");
            // 
            // textEdit11
            // 
            textEdit11.DataBindings.Add(new Binding("EditValue", xpcPromotions, "MinimumPriceAllowed", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(textEdit11, "textEdit11");
            textEdit11.Name = "textEdit11";
            textEdit11.Properties.Appearance.Options.UseTextOptions = true;
            textEdit11.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit11.Properties.Mask.EditMask = resources.GetString("textEdit11.Properties.Mask.EditMask");
            textEdit11.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEdit11.Properties.Mask.MaskType");
            textEdit11.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("textEdit11.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // labelControl15
            // 
            resources.ApplyResources(labelControl15, "labelControl15");
            labelControl15.Name = "labelControl15";
            // 
            // labelControl14
            // 
            resources.ApplyResources(labelControl14, "labelControl14");
            labelControl14.Name = "labelControl14";
            // 
            // textEdit10
            // 
            textEdit10.DataBindings.Add(new Binding("EditValue", xpcPromotions, "PackagePrice", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(textEdit10, "textEdit10");
            textEdit10.Name = "textEdit10";
            textEdit10.Properties.Appearance.Options.UseTextOptions = true;
            textEdit10.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit10.Properties.Mask.EditMask = resources.GetString("textEdit10.Properties.Mask.EditMask");
            textEdit10.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEdit10.Properties.Mask.MaskType");
            textEdit10.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("textEdit10.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // propertyGridControl3
            // 
            resources.ApplyResources(propertyGridControl3, "propertyGridControl3");
            propertyGridControl3.DataBindings.Add(new Binding("SelectedObject", xpcPromotions, "PackageCriteria", true));
            propertyGridControl3.Name = "propertyGridControl3";
            propertyGridControl3.OptionsView.AllowReadOnlyRowAppearance = DefaultBoolean.True;
            // 
            // xtpSalePromotion
            // 
            xtpSalePromotion.Controls.Add(propertyGridControl4);
            xtpSalePromotion.Name = "xtpSalePromotion";
            resources.ApplyResources(xtpSalePromotion, "xtpSalePromotion");
            // 
            // propertyGridControl4
            // 
            resources.ApplyResources(propertyGridControl4, "propertyGridControl4");
            propertyGridControl4.DataBindings.Add(new Binding("SelectedObject", xpcPromotions, "SaleCriteria", true));
            propertyGridControl4.Name = "propertyGridControl4";
            propertyGridControl4.OptionsView.AllowReadOnlyRowAppearance = DefaultBoolean.True;
            // 
            // xtpVariableDiscountPromo
            // 
            xtpVariableDiscountPromo.Controls.Add(labelControl22);
            xtpVariableDiscountPromo.Controls.Add(labelControl21);
            xtpVariableDiscountPromo.Controls.Add(labelControl18);
            xtpVariableDiscountPromo.Controls.Add(propertyGridControl6);
            xtpVariableDiscountPromo.Controls.Add(propertyGridControl5);
            xtpVariableDiscountPromo.Controls.Add(labelControl17);
            xtpVariableDiscountPromo.Name = "xtpVariableDiscountPromo";
            resources.ApplyResources(xtpVariableDiscountPromo, "xtpVariableDiscountPromo");
            // 
            // labelControl22
            // 
            labelControl22.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl22.Appearance.Font");
            labelControl22.Appearance.Options.UseFont = true;
            resources.ApplyResources(labelControl22, "labelControl22");
            labelControl22.Name = "labelControl22";
            // 
            // labelControl21
            // 
            labelControl21.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl21.Appearance.Font");
            labelControl21.Appearance.Options.UseFont = true;
            resources.ApplyResources(labelControl21, "labelControl21");
            labelControl21.Name = "labelControl21";
            // 
            // labelControl18
            // 
            resources.ApplyResources(labelControl18, "labelControl18");
            labelControl18.Name = "labelControl18";
            // 
            // propertyGridControl6
            // 
            propertyGridControl6.Cursor = Cursors.Hand;
            propertyGridControl6.DataBindings.Add(new Binding("SelectedObject", xpcPromotions, "DiscountTable", true));
            resources.ApplyResources(propertyGridControl6, "propertyGridControl6");
            propertyGridControl6.Name = "propertyGridControl6";
            propertyGridControl6.OptionsView.AllowReadOnlyRowAppearance = DefaultBoolean.True;
            // 
            // propertyGridControl5
            // 
            propertyGridControl5.DataBindings.Add(new Binding("SelectedObject", xpcPromotions, "DiscountProductFilterCriteria", true));
            resources.ApplyResources(propertyGridControl5, "propertyGridControl5");
            propertyGridControl5.Name = "propertyGridControl5";
            propertyGridControl5.OptionsView.AllowReadOnlyRowAppearance = DefaultBoolean.True;
            // 
            // labelControl17
            // 
            resources.ApplyResources(labelControl17, "labelControl17");
            labelControl17.Name = "labelControl17";
            // 
            // xtpBundle
            // 
            xtpBundle.Controls.Add(leBundleDiscountStrategy);
            xtpBundle.Controls.Add(labelControl24);
            xtpBundle.Controls.Add(pnlBundleGwp);
            xtpBundle.Controls.Add(labelControl32);
            xtpBundle.Controls.Add(labelControl31);
            xtpBundle.Controls.Add(seBundleApplyUpToTimes);
            xtpBundle.Controls.Add(cbBundleIncludeGwp);
            xtpBundle.Controls.Add(labelControl27);
            xtpBundle.Controls.Add(bundleTypeLookup);
            xtpBundle.Controls.Add(labelControl26);
            xtpBundle.Controls.Add(lblBundleDiscountPct);
            xtpBundle.Controls.Add(txtBundleDiscountPct);
            xtpBundle.Controls.Add(lblBundleFixedPrice);
            xtpBundle.Controls.Add(txtBundleFixedPrice);
            xtpBundle.Controls.Add(labelControl20);
            xtpBundle.Controls.Add(seBundleFinalPriceRoundsTo);
            xtpBundle.Controls.Add(txtBundleMinimumPrice);
            xtpBundle.Controls.Add(labelControl23);
            xtpBundle.Controls.Add(gcBundleProducts);
            xtpBundle.Name = "xtpBundle";
            resources.ApplyResources(xtpBundle, "xtpBundle");
            // 
            // leBundleDiscountStrategy
            // 
            resources.ApplyResources(leBundleDiscountStrategy, "leBundleDiscountStrategy");
            leBundleDiscountStrategy.Name = "leBundleDiscountStrategy";
            leBundleDiscountStrategy.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("leBundleDiscountStrategy.Properties.Buttons")) });
            leBundleDiscountStrategy.Properties.NullText = resources.GetString("leBundleDiscountStrategy.Properties.NullText");
            // 
            // labelControl24
            // 
            resources.ApplyResources(labelControl24, "labelControl24");
            labelControl24.Name = "labelControl24";
            // 
            // pnlBundleGwp
            // 
            pnlBundleGwp.Controls.Add(labelControl29);
            pnlBundleGwp.Controls.Add(labelControl33);
            pnlBundleGwp.Controls.Add(labelControl28);
            pnlBundleGwp.Controls.Add(seGwpApplyToTimes);
            pnlBundleGwp.Controls.Add(beBundleGwpDiscountProductFilter);
            pnlBundleGwp.Controls.Add(txtGwpPurchaseAmount);
            pnlBundleGwp.Controls.Add(labelControl30);
            pnlBundleGwp.Controls.Add(beBundleGwpPurchaseFilter);
            resources.ApplyResources(pnlBundleGwp, "pnlBundleGwp");
            pnlBundleGwp.Name = "pnlBundleGwp";
            // 
            // labelControl29
            // 
            resources.ApplyResources(labelControl29, "labelControl29");
            labelControl29.Name = "labelControl29";
            // 
            // labelControl33
            // 
            resources.ApplyResources(labelControl33, "labelControl33");
            labelControl33.Name = "labelControl33";
            // 
            // labelControl28
            // 
            resources.ApplyResources(labelControl28, "labelControl28");
            labelControl28.Name = "labelControl28";
            // 
            // seGwpApplyToTimes
            // 
            resources.ApplyResources(seGwpApplyToTimes, "seGwpApplyToTimes");
            seGwpApplyToTimes.Name = "seGwpApplyToTimes";
            seGwpApplyToTimes.Properties.Appearance.Options.UseTextOptions = true;
            seGwpApplyToTimes.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            seGwpApplyToTimes.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("seGwpApplyToTimes.Properties.Buttons")) });
            seGwpApplyToTimes.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            seGwpApplyToTimes.Properties.Mask.EditMask = resources.GetString("seGwpApplyToTimes.Properties.Mask.EditMask");
            seGwpApplyToTimes.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("seGwpApplyToTimes.Properties.Mask.UseMaskAsDisplayFormat");
            seGwpApplyToTimes.Properties.MaxValue = 100M;
            seGwpApplyToTimes.Properties.MinValue = 1M;
            // 
            // beBundleGwpDiscountProductFilter
            // 
            resources.ApplyResources(beBundleGwpDiscountProductFilter, "beBundleGwpDiscountProductFilter");
            beBundleGwpDiscountProductFilter.Name = "beBundleGwpDiscountProductFilter";
            resources.ApplyResources(editorButtonImageOptions2, "editorButtonImageOptions2");
            beBundleGwpDiscountProductFilter.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("beBundleGwpDiscountProductFilter.Properties.Buttons"), resources.GetString("beBundleGwpDiscountProductFilter.Properties.Buttons1"), (int)resources.GetObject("beBundleGwpDiscountProductFilter.Properties.Buttons2"), (bool)resources.GetObject("beBundleGwpDiscountProductFilter.Properties.Buttons3"), (bool)resources.GetObject("beBundleGwpDiscountProductFilter.Properties.Buttons4"), (bool)resources.GetObject("beBundleGwpDiscountProductFilter.Properties.Buttons5"), editorButtonImageOptions2, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("beBundleGwpDiscountProductFilter.Properties.Buttons6"), resources.GetObject("beBundleGwpDiscountProductFilter.Properties.Buttons7"), (SuperToolTip)resources.GetObject("beBundleGwpDiscountProductFilter.Properties.Buttons8"), (ToolTipAnchor)resources.GetObject("beBundleGwpDiscountProductFilter.Properties.Buttons9")) });
            beBundleGwpDiscountProductFilter.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            beBundleGwpDiscountProductFilter.ButtonClick += beBundleGwpDiscountProductFilter_ButtonClick;
            // 
            // txtGwpPurchaseAmount
            // 
            resources.ApplyResources(txtGwpPurchaseAmount, "txtGwpPurchaseAmount");
            txtGwpPurchaseAmount.Name = "txtGwpPurchaseAmount";
            txtGwpPurchaseAmount.Properties.Appearance.Options.UseTextOptions = true;
            txtGwpPurchaseAmount.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtGwpPurchaseAmount.Properties.Mask.EditMask = resources.GetString("txtGwpPurchaseAmount.Properties.Mask.EditMask");
            txtGwpPurchaseAmount.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtGwpPurchaseAmount.Properties.Mask.MaskType");
            txtGwpPurchaseAmount.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtGwpPurchaseAmount.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // labelControl30
            // 
            resources.ApplyResources(labelControl30, "labelControl30");
            labelControl30.Name = "labelControl30";
            // 
            // beBundleGwpPurchaseFilter
            // 
            resources.ApplyResources(beBundleGwpPurchaseFilter, "beBundleGwpPurchaseFilter");
            beBundleGwpPurchaseFilter.Name = "beBundleGwpPurchaseFilter";
            resources.ApplyResources(editorButtonImageOptions3, "editorButtonImageOptions3");
            beBundleGwpPurchaseFilter.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("beBundleGwpPurchaseFilter.Properties.Buttons"), resources.GetString("beBundleGwpPurchaseFilter.Properties.Buttons1"), (int)resources.GetObject("beBundleGwpPurchaseFilter.Properties.Buttons2"), (bool)resources.GetObject("beBundleGwpPurchaseFilter.Properties.Buttons3"), (bool)resources.GetObject("beBundleGwpPurchaseFilter.Properties.Buttons4"), (bool)resources.GetObject("beBundleGwpPurchaseFilter.Properties.Buttons5"), editorButtonImageOptions3, new KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("beBundleGwpPurchaseFilter.Properties.Buttons6"), resources.GetObject("beBundleGwpPurchaseFilter.Properties.Buttons7"), (SuperToolTip)resources.GetObject("beBundleGwpPurchaseFilter.Properties.Buttons8"), (ToolTipAnchor)resources.GetObject("beBundleGwpPurchaseFilter.Properties.Buttons9")) });
            beBundleGwpPurchaseFilter.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            beBundleGwpPurchaseFilter.ButtonClick += beBundleGwpPurchaseFilter_ButtonClick;
            // 
            // labelControl32
            // 
            resources.ApplyResources(labelControl32, "labelControl32");
            labelControl32.Name = "labelControl32";
            // 
            // labelControl31
            // 
            resources.ApplyResources(labelControl31, "labelControl31");
            labelControl31.Name = "labelControl31";
            // 
            // seBundleApplyUpToTimes
            // 
            resources.ApplyResources(seBundleApplyUpToTimes, "seBundleApplyUpToTimes");
            seBundleApplyUpToTimes.Name = "seBundleApplyUpToTimes";
            seBundleApplyUpToTimes.Properties.Appearance.Options.UseTextOptions = true;
            seBundleApplyUpToTimes.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            seBundleApplyUpToTimes.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("seBundleApplyUpToTimes.Properties.Buttons")) });
            seBundleApplyUpToTimes.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            seBundleApplyUpToTimes.Properties.Mask.EditMask = resources.GetString("seBundleApplyUpToTimes.Properties.Mask.EditMask");
            seBundleApplyUpToTimes.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("seBundleApplyUpToTimes.Properties.Mask.UseMaskAsDisplayFormat");
            seBundleApplyUpToTimes.Properties.MaxValue = 100M;
            seBundleApplyUpToTimes.Properties.MinValue = 1M;
            // 
            // cbBundleIncludeGwp
            // 
            resources.ApplyResources(cbBundleIncludeGwp, "cbBundleIncludeGwp");
            cbBundleIncludeGwp.Name = "cbBundleIncludeGwp";
            cbBundleIncludeGwp.UseVisualStyleBackColor = true;
            cbBundleIncludeGwp.CheckedChanged += cbBundleIncludeGwp_CheckedChanged;
            // 
            // labelControl27
            // 
            resources.ApplyResources(labelControl27, "labelControl27");
            labelControl27.Name = "labelControl27";
            // 
            // bundleTypeLookup
            // 
            resources.ApplyResources(bundleTypeLookup, "bundleTypeLookup");
            bundleTypeLookup.Name = "bundleTypeLookup";
            bundleTypeLookup.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("bundleTypeLookup.Properties.Buttons")) });
            bundleTypeLookup.Properties.NullText = resources.GetString("bundleTypeLookup.Properties.NullText");
            bundleTypeLookup.EditValueChanged += bundleTypeLookup_EditValueChanged;
            // 
            // labelControl26
            // 
            resources.ApplyResources(labelControl26, "labelControl26");
            labelControl26.Name = "labelControl26";
            labelControl26.ToolTipController = toolTipController1;
            // 
            // toolTipController1
            // 
            toolTipController1.ToolTipType = ToolTipType.SuperTip;
            // 
            // lblBundleDiscountPct
            // 
            resources.ApplyResources(lblBundleDiscountPct, "lblBundleDiscountPct");
            lblBundleDiscountPct.Name = "lblBundleDiscountPct";
            // 
            // txtBundleDiscountPct
            // 
            resources.ApplyResources(txtBundleDiscountPct, "txtBundleDiscountPct");
            txtBundleDiscountPct.Name = "txtBundleDiscountPct";
            txtBundleDiscountPct.Properties.Appearance.Options.UseTextOptions = true;
            txtBundleDiscountPct.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtBundleDiscountPct.Properties.Mask.EditMask = resources.GetString("txtBundleDiscountPct.Properties.Mask.EditMask");
            txtBundleDiscountPct.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtBundleDiscountPct.Properties.Mask.MaskType");
            txtBundleDiscountPct.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtBundleDiscountPct.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // lblBundleFixedPrice
            // 
            resources.ApplyResources(lblBundleFixedPrice, "lblBundleFixedPrice");
            lblBundleFixedPrice.Name = "lblBundleFixedPrice";
            // 
            // txtBundleFixedPrice
            // 
            resources.ApplyResources(txtBundleFixedPrice, "txtBundleFixedPrice");
            txtBundleFixedPrice.Name = "txtBundleFixedPrice";
            txtBundleFixedPrice.Properties.Appearance.Options.UseTextOptions = true;
            txtBundleFixedPrice.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtBundleFixedPrice.Properties.Mask.EditMask = resources.GetString("txtBundleFixedPrice.Properties.Mask.EditMask");
            txtBundleFixedPrice.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtBundleFixedPrice.Properties.Mask.MaskType");
            txtBundleFixedPrice.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtBundleFixedPrice.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // labelControl20
            // 
            resources.ApplyResources(labelControl20, "labelControl20");
            labelControl20.Name = "labelControl20";
            // 
            // seBundleFinalPriceRoundsTo
            // 
            resources.ApplyResources(seBundleFinalPriceRoundsTo, "seBundleFinalPriceRoundsTo");
            seBundleFinalPriceRoundsTo.Name = "seBundleFinalPriceRoundsTo";
            seBundleFinalPriceRoundsTo.Properties.Appearance.Options.UseTextOptions = true;
            seBundleFinalPriceRoundsTo.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            seBundleFinalPriceRoundsTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("seBundleFinalPriceRoundsTo.Properties.Buttons")) });
            seBundleFinalPriceRoundsTo.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            seBundleFinalPriceRoundsTo.Properties.Mask.EditMask = resources.GetString("seBundleFinalPriceRoundsTo.Properties.Mask.EditMask");
            seBundleFinalPriceRoundsTo.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("seBundleFinalPriceRoundsTo.Properties.Mask.UseMaskAsDisplayFormat");
            seBundleFinalPriceRoundsTo.Properties.MaxValue = 5M;
            seBundleFinalPriceRoundsTo.Properties.MinValue = -5M;
            // 
            // txtBundleMinimumPrice
            // 
            resources.ApplyResources(txtBundleMinimumPrice, "txtBundleMinimumPrice");
            txtBundleMinimumPrice.Name = "txtBundleMinimumPrice";
            txtBundleMinimumPrice.Properties.Appearance.Options.UseTextOptions = true;
            txtBundleMinimumPrice.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtBundleMinimumPrice.Properties.Mask.EditMask = resources.GetString("txtBundleMinimumPrice.Properties.Mask.EditMask");
            txtBundleMinimumPrice.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtBundleMinimumPrice.Properties.Mask.MaskType");
            txtBundleMinimumPrice.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtBundleMinimumPrice.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // labelControl23
            // 
            resources.ApplyResources(labelControl23, "labelControl23");
            labelControl23.Name = "labelControl23";
            // 
            // gcBundleProducts
            // 
            gcBundleProducts.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gcBundleProducts.EmbeddedNavigator.Buttons.Edit.Visible = false;
            gcBundleProducts.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gcBundleProducts.EmbeddedNavigator.Buttons.First.Visible = false;
            gcBundleProducts.EmbeddedNavigator.Buttons.Last.Visible = false;
            gcBundleProducts.EmbeddedNavigator.Buttons.Next.Visible = false;
            gcBundleProducts.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gcBundleProducts.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gcBundleProducts.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gcBundleProducts.EmbeddedNavigator.TextStringFormat = resources.GetString("gcBundleProducts.EmbeddedNavigator.TextStringFormat");
            resources.ApplyResources(gcBundleProducts, "gcBundleProducts");
            gcBundleProducts.MainView = gridView1;
            gcBundleProducts.Name = "gcBundleProducts";
            gcBundleProducts.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit1, ribeBundleGrid });
            gcBundleProducts.UseEmbeddedNavigator = true;
            gcBundleProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] { gcolBundleProductFilterCriteria, gcolBundleQty });
            gridView1.GridControl = gcBundleProducts;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gcolBundleProductFilterCriteria
            // 
            resources.ApplyResources(gcolBundleProductFilterCriteria, "gcolBundleProductFilterCriteria");
            gcolBundleProductFilterCriteria.ColumnEdit = ribeBundleGrid;
            gcolBundleProductFilterCriteria.FieldName = "PurchaseProductFilterCriteria";
            gcolBundleProductFilterCriteria.Name = "gcolBundleProductFilterCriteria";
            // 
            // ribeBundleGrid
            // 
            resources.ApplyResources(ribeBundleGrid, "ribeBundleGrid");
            resources.ApplyResources(editorButtonImageOptions4, "editorButtonImageOptions4");
            ribeBundleGrid.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("ribeBundleGrid.Buttons"), resources.GetString("ribeBundleGrid.Buttons1"), (int)resources.GetObject("ribeBundleGrid.Buttons2"), (bool)resources.GetObject("ribeBundleGrid.Buttons3"), (bool)resources.GetObject("ribeBundleGrid.Buttons4"), (bool)resources.GetObject("ribeBundleGrid.Buttons5"), editorButtonImageOptions4, new KeyShortcut(Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, resources.GetString("ribeBundleGrid.Buttons6"), resources.GetObject("ribeBundleGrid.Buttons7"), (SuperToolTip)resources.GetObject("ribeBundleGrid.Buttons8"), (ToolTipAnchor)resources.GetObject("ribeBundleGrid.Buttons9")) });
            ribeBundleGrid.Name = "ribeBundleGrid";
            ribeBundleGrid.TextEditStyle = TextEditStyles.HideTextEditor;
            ribeBundleGrid.ButtonClick += ribeBundleGrid_ButtonClick;
            // 
            // gcolBundleQty
            // 
            resources.ApplyResources(gcolBundleQty, "gcolBundleQty");
            gcolBundleQty.ColumnEdit = repositoryItemTextEdit1;
            gcolBundleQty.FieldName = "MinQuantity";
            gcolBundleQty.Name = "gcolBundleQty";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // xtpGiftWithPurchasePromo
            // 
            xtpGiftWithPurchasePromo.Controls.Add(textEdit6);
            xtpGiftWithPurchasePromo.Controls.Add(labelControl25);
            xtpGiftWithPurchasePromo.Controls.Add(gcGwpCriteria);
            xtpGiftWithPurchasePromo.Name = "xtpGiftWithPurchasePromo";
            resources.ApplyResources(xtpGiftWithPurchasePromo, "xtpGiftWithPurchasePromo");
            // 
            // xtpProductFilters
            // 
            xtpProductFilters.Controls.Add(gcProductFilters);
            xtpProductFilters.Name = "xtpProductFilters";
            resources.ApplyResources(xtpProductFilters, "xtpProductFilters");
            // 
            // gcProductFilters
            // 
            resources.ApplyResources(gcProductFilters, "gcProductFilters");
            gcProductFilters.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gcProductFilters.EmbeddedNavigator.Buttons.Edit.Visible = false;
            gcProductFilters.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gcProductFilters.EmbeddedNavigator.Buttons.First.Visible = false;
            gcProductFilters.EmbeddedNavigator.Buttons.Last.Visible = false;
            gcProductFilters.EmbeddedNavigator.Buttons.Next.Visible = false;
            gcProductFilters.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gcProductFilters.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gcProductFilters.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gcProductFilters.EmbeddedNavigator.TextStringFormat = resources.GetString("gcProductFilters.EmbeddedNavigator.TextStringFormat");
            gcProductFilters.EmbeddedNavigator.ButtonClick += gcProductFilters_EmbeddedNavigator_ButtonClick;
            gcProductFilters.MainView = gridView3;
            gcProductFilters.Name = "gcProductFilters";
            gcProductFilters.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemButtonEdit2 });
            gcProductFilters.ShowOnlyPredefinedDetails = true;
            gcProductFilters.UseEmbeddedNavigator = true;
            gcProductFilters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView3 });
            gcProductFilters.Click += gcProductFilters_Click;
            // 
            // gridView3
            // 
            gridView3.Columns.AddRange(new GridColumn[] { gridColumn4, gridColumn5 });
            gridView3.GridControl = gcProductFilters;
            gridView3.Name = "gridView3";
            gridView3.OptionsView.ShowGroupPanel = false;
            gridView3.OptionsView.ShowIndicator = false;
            // 
            // gridColumn4
            // 
            resources.ApplyResources(gridColumn4, "gridColumn4");
            gridColumn4.FieldName = "Name";
            gridColumn4.MinWidth = 10;
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn5
            // 
            resources.ApplyResources(gridColumn5, "gridColumn5");
            gridColumn5.ColumnEdit = repositoryItemButtonEdit2;
            gridColumn5.FieldName = "TypeName";
            gridColumn5.MaxWidth = 200;
            gridColumn5.Name = "gridColumn5";
            // 
            // repositoryItemButtonEdit2
            // 
            resources.ApplyResources(repositoryItemButtonEdit2, "repositoryItemButtonEdit2");
            repositoryItemButtonEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            repositoryItemButtonEdit2.Click += repositoryItemButtonEdit2_Click;
            // 
            // lePromotionType
            // 
            lePromotionType.DataBindings.Add(new Binding("EditValue", xpcPromotions, "PromotionType", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(lePromotionType, "lePromotionType");
            lePromotionType.Name = "lePromotionType";
            lePromotionType.Properties.Appearance.Options.UseTextOptions = true;
            lePromotionType.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lePromotionType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("lePromotionType.Properties.Buttons")) });
            lePromotionType.Properties.NullText = resources.GetString("lePromotionType.Properties.NullText");
            lePromotionType.EditValueChanged += lePromotionType_EditValueChanged;
            // 
            // labelControl13
            // 
            resources.ApplyResources(labelControl13, "labelControl13");
            labelControl13.Name = "labelControl13";
            // 
            // textEdit6
            // 
            textEdit6.DataBindings.Add(new Binding("EditValue", xpcPromotions, "MinimumPriceAllowed", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(textEdit6, "textEdit6");
            textEdit6.Name = "textEdit6";
            textEdit6.Properties.Appearance.Options.UseTextOptions = true;
            textEdit6.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit6.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("textEdit6.Properties.Mask.UseMaskAsDisplayFormat");
            textEdit6.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEdit6.Properties.MaskSettings.Set("mask", "n2");
            // 
            // labelControl25
            // 
            resources.ApplyResources(labelControl25, "labelControl25");
            labelControl25.Name = "labelControl25";
            // 
            // PromotionsPanelDetailForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lePromotionType);
            Controls.Add(labelControl13);
            Controls.Add(XtraTabControl);
            Controls.Add(ckTaxInclusive);
            Controls.Add(simpleButton3);
            Controls.Add(simpleButton2);
            Controls.Add(simpleButton1);
            Controls.Add(labelControl3);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            Controls.Add(textEdit2);
            Controls.Add(lblCode);
            Controls.Add(textEdit1);
            Controls.Add(textEdit3);
            Controls.Add(textEdit4);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("PromotionsPanelDetailForm.IconOptions.Icon");
            Name = "PromotionsPanelDetailForm";
            ((ISupportInitialize)gvGiftProductCriteria).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit3).EndInit();
            ((ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
            ((ISupportInitialize)bsProductFilters).EndInit();
            ((ISupportInitialize)gcGwpCriteria).EndInit();
            ((ISupportInitialize)bsGiftWithPurchaseCriteria).EndInit();
            ((ISupportInitialize)gridView2).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit2).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((ISupportInitialize)textEdit1.Properties).EndInit();
            ((ISupportInitialize)xpcPromotions).EndInit();
            ((ISupportInitialize)textEdit2.Properties).EndInit();
            ((ISupportInitialize)textEdit3.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)textEdit3.Properties).EndInit();
            ((ISupportInitialize)textEdit4.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)textEdit4.Properties).EndInit();
            ((ISupportInitialize)propertyGridControl1).EndInit();
            ((ISupportInitialize)textEdit5.Properties).EndInit();
            ((ISupportInitialize)propertyGridControl2).EndInit();
            ((ISupportInitialize)txtDiscountAmount.Properties).EndInit();
            ((ISupportInitialize)leDiscountType.Properties).EndInit();
            ((ISupportInitialize)leApplyTo.Properties).EndInit();
            ((ISupportInitialize)textEdit7.Properties).EndInit();
            ((ISupportInitialize)textEdit8.Properties).EndInit();
            ((ISupportInitialize)textEdit9.Properties).EndInit();
            ((ISupportInitialize)XtraTabControl).EndInit();
            XtraTabControl.ResumeLayout(false);
            xtpGeneralPromotion.ResumeLayout(false);
            xtpGeneralPromotion.PerformLayout();
            ((ISupportInitialize)buttonEdit1.Properties).EndInit();
            ((ISupportInitialize)spinEdit1.Properties).EndInit();
            xtpPackagePromotion.ResumeLayout(false);
            xtpPackagePromotion.PerformLayout();
            ((ISupportInitialize)textEdit11.Properties).EndInit();
            ((ISupportInitialize)textEdit10.Properties).EndInit();
            ((ISupportInitialize)propertyGridControl3).EndInit();
            xtpSalePromotion.ResumeLayout(false);
            ((ISupportInitialize)propertyGridControl4).EndInit();
            xtpVariableDiscountPromo.ResumeLayout(false);
            xtpVariableDiscountPromo.PerformLayout();
            ((ISupportInitialize)propertyGridControl6).EndInit();
            ((ISupportInitialize)propertyGridControl5).EndInit();
            xtpBundle.ResumeLayout(false);
            xtpBundle.PerformLayout();
            ((ISupportInitialize)leBundleDiscountStrategy.Properties).EndInit();
            ((ISupportInitialize)pnlBundleGwp).EndInit();
            pnlBundleGwp.ResumeLayout(false);
            pnlBundleGwp.PerformLayout();
            ((ISupportInitialize)seGwpApplyToTimes.Properties).EndInit();
            ((ISupportInitialize)beBundleGwpDiscountProductFilter.Properties).EndInit();
            ((ISupportInitialize)txtGwpPurchaseAmount.Properties).EndInit();
            ((ISupportInitialize)beBundleGwpPurchaseFilter.Properties).EndInit();
            ((ISupportInitialize)seBundleApplyUpToTimes.Properties).EndInit();
            ((ISupportInitialize)bundleTypeLookup.Properties).EndInit();
            ((ISupportInitialize)txtBundleDiscountPct.Properties).EndInit();
            ((ISupportInitialize)txtBundleFixedPrice.Properties).EndInit();
            ((ISupportInitialize)seBundleFinalPriceRoundsTo.Properties).EndInit();
            ((ISupportInitialize)txtBundleMinimumPrice.Properties).EndInit();
            ((ISupportInitialize)gcBundleProducts).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)ribeBundleGrid).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit1).EndInit();
            xtpGiftWithPurchasePromo.ResumeLayout(false);
            xtpGiftWithPurchasePromo.PerformLayout();
            xtpProductFilters.ResumeLayout(false);
            ((ISupportInitialize)gcProductFilters).EndInit();
            ((ISupportInitialize)gridView3).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit2).EndInit();
            ((ISupportInitialize)lePromotionType.Properties).EndInit();
            ((ISupportInitialize)textEdit6.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
