/*
 * Builds the received-order settings page around a view model created from the inherited
 * SystemSettingsRepository. On Load, each setting gets three bindings: the editor's value, the
 * editor's ReadOnly flag from the matching IsCloudManaged property, and the visibility of its
 * cloud icon from that same flag. The invoice number mask is the one setting that also drives
 * behaviour on the page. Whenever the view model reports a change to InvoiceNumberMask,
 * UpdateTestMask turns the current text into a regular-expression mask on the Mask Test box, so
 * sample invoice numbers can be tried against it.
 */
using DevExpress.Data.Mask.Internal;
using DevExpress.XtraEditors.Mask;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.InventoryOrdersPages
{
    public partial class ReceivedOrderSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// The view model must exist before Load runs, because every binding and UpdateTestMask
        /// read from _vm.
        /// </summary>
        public ReceivedOrderSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            // SystemSettingsRepository comes from the base page, so it is only usable after
            // base(appSession) has run.
            _vm = new ReceivedOrderSettingsPropertyPageViewModel(SystemSettingsRepository);

            _vm.PropertyChanged += (sender, args) =>
            {
                // Changes to any other view model property are ignored here; their editors follow
                // them through the bindings made in Load.
                if (args.PropertyName == nameof(ReceivedOrderSettingsPropertyPageViewModel.InvoiceNumberMask))
                {
                    UpdateTestMask();
                }
            };

            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the test box's mask from the view model's current mask text and does nothing
        /// else, so it can be called both on load and on every mask change.
        /// </summary>
        private void UpdateTestMask()
        {
            try
            {
                // Any exception thrown while configuring the mask is discarded, so the page does
                // not fail whatever text the mask box holds.
                txtUseMaskTest.Properties.MaskSettings.Configure<MaskSettings<MaskType>.RegExp>(settings =>
                {
                    settings.MaskExpression = _vm.InvoiceNumberMask;
                    // Blank input is allowed so the test box can stay empty whatever mask is set.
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

        /// <summary>
        /// Created once in the constructor and shared by the Load bindings and the mask-change
        /// handler.
        /// </summary>
        private readonly ReceivedOrderSettingsPropertyPageViewModel _vm;

        /// <summary>
        /// Controls exist by now because InitializeComponent ran in the constructor, so each editor
        /// can be bound to its view model property.
        /// </summary>
        private void ReceivedOrderSettingsPropertyPage_Load(object sender, EventArgs e)
        {
            BindingHelper.BindTo(ckCreateAdjustments, nameof(ckCreateAdjustments.Checked), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.CreateAdjustments));
            // A cloud-managed setting makes the checkbox read-only, and the next line shows the
            // cloud icon for the same flag.
            BindingHelper.BindTo(ckCreateAdjustments, nameof(ckCreateAdjustments.ReadOnly), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.CreateAdjustmentsIsCloudManaged));
            BindingHelper.BindTo(peCreateAdjustments, nameof(peCreateAdjustments.Visible), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.CreateAdjustmentsIsCloudManaged));


            BindingHelper.BindTo(ckRequireInvoiceNumber, nameof(ckRequireInvoiceNumber.Checked), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.RequireInvoiceNumber));
            BindingHelper.BindTo(ckRequireInvoiceNumber, nameof(ckRequireInvoiceNumber.ReadOnly), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.RequiredInvoiceNumberIsCloudManaged));
            BindingHelper.BindTo(peRequireInvoiceNumber, nameof(peRequireInvoiceNumber.Visible), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.RequiredInvoiceNumberIsCloudManaged));

            // The mask text is bound through EditValue, which keeps InvoiceNumberMask in step with
            // the text box.
            BindingHelper.BindTo(txtInvoiceNumberMask, nameof(txtInvoiceNumberMask.EditValue), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.InvoiceNumberMask));
            BindingHelper.BindTo(txtInvoiceNumberMask, nameof(txtInvoiceNumberMask.ReadOnly), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.InvoiceNumberMaskIsCloudManaged));
            BindingHelper.BindTo(peInvoiceNumberMask, nameof(peInvoiceNumberMask.Visible), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.InvoiceNumberMaskIsCloudManaged));

            BindingHelper.BindTo(ckUseMaskForInvoiceNumber, nameof(ckUseMaskForInvoiceNumber.Checked), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.UseAMaskForInvoiceNumber));
            BindingHelper.BindTo(ckUseMaskForInvoiceNumber, nameof(ckUseMaskForInvoiceNumber.ReadOnly), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.UseAMaskForInvoiceNumberIsCloudManaged));
            BindingHelper.BindTo(peUseMaskForInvoiceNumber, nameof(peUseMaskForInvoiceNumber.Visible), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.UseAMaskForInvoiceNumberIsCloudManaged));

            BindingHelper.BindTo(ckUniqueInvoiceNumber, nameof(ckUniqueInvoiceNumber.Checked), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.InvoiceNumberMustBeUniqueIfSet));
            BindingHelper.BindTo(ckUniqueInvoiceNumber, nameof(ckUniqueInvoiceNumber.ReadOnly), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.InvoiceNumberMustBeUniqueIfSetIsCloudManaged));
            BindingHelper.BindTo(peUniqueInvoiceNumber, nameof(peUniqueInvoiceNumber.Visible), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.InvoiceNumberMustBeUniqueIfSetIsCloudManaged));

            BindingHelper.BindTo(ckMetaDataReadOnly, nameof(ckMetaDataReadOnly.Checked), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.ReadOnlyAfterPosted));
            BindingHelper.BindTo(ckMetaDataReadOnly, nameof(ckMetaDataReadOnly.ReadOnly), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.ReadOnlyAfterPostedIsCloudManaged));
            BindingHelper.BindTo(peMetaDataReadOnly, nameof(peMetaDataReadOnly.Visible), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.ReadOnlyAfterPostedIsCloudManaged));

            BindingHelper.BindTo(ckClosePurchaseOrder, nameof(ckClosePurchaseOrder.Checked), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.ClosePurchaseOrderUponReceipt));
            BindingHelper.BindTo(ckClosePurchaseOrder, nameof(ckClosePurchaseOrder.ReadOnly), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.ClosePurchaseOrderUponReceiptIsCloudManaged));
            BindingHelper.BindTo(peClosePurchaseOrder, nameof(peClosePurchaseOrder.Visible), _vm, nameof(ReceivedOrderSettingsPropertyPageViewModel.ClosePurchaseOrderUponReceiptIsCloudManaged));

            // The PropertyChanged handler only reacts to later changes, so the mask loaded at
            // start is applied to the test box here.
            UpdateTestMask();
        }
    }
}
