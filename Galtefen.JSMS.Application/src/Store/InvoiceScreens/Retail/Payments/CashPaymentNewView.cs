/*
 * Shows a cash payment form whose controls are bound to a view model injected through the
 * constructor. The injecting constructor points the binding source and top panel at that model,
 * then builds the drawer button from the model's drawers. The drawer button's Tag holds the
 * selected drawer, and its click handler opens that drawer. Accept asks the model to accept and
 * calls PaymentReady on pw only when that succeeds.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Properties;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ninject;
using Galtefen.JSMS.Business.Model;


namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    public partial class CashPaymentNewView : BasePaymentView
    {
        private readonly CashPaymentNewViewModel _viewModel;

        [Inject]
        public CashPaymentNewView(CashPaymentNewViewModel viewModel)
        {
            _viewModel = viewModel;
            InitializeComponent();
            // Must follow InitializeComponent, which sets these data sources to design-time types
            // and creates the bound controls.
            bindingSource1.DataSource = _viewModel;
            paymentInfoTopPanel1.DataSource = _viewModel;

            ConfigureDrawerButton(_viewModel.CashDrawers, CashDrawerDropdownButton);
        }

        /// <summary>
        /// Only lays out controls; no binding or drawer setup happens here.
        /// </summary>
        public CashPaymentNewView()
        {
            InitializeComponent();
        }

        #region Helpers

        /// <summary>
        /// With drawers A and B, the text starts as the default text plus ": A" and Tag holds A;
        /// picking B from the menu swaps both.
        /// </summary>
        private void ConfigureDrawerButton(IEnumerable<CashDrawer> drawers, DropDownButton button)
        {
            // Reuses an array or materializes once, so the drawers are not enumerated repeatedly.
            var cashDrawers = drawers as CashDrawer[] ?? drawers.ToArray();

            var defaultText = Resources.CashPaymentNewViewModel_OpenText;

            if (cashDrawers.Any())
            {
                button.Visible = true;
                button.Text = $"{defaultText}: {cashDrawers.First().Name}";
                button.Tag = cashDrawers.First();

                if (cashDrawers.Count() > 1)
                {
                    button.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;

                    var popupMenu = new DXPopupMenu();
                    foreach (var drawer in cashDrawers)
                    {
                        // Each menu item's handler keeps its own drawer.
                        var itemDrawer = drawer;
                        var item = new DXMenuItem(drawer.Name, (sender, args) =>
                        {
                            button.Tag = itemDrawer;
                            button.Text = defaultText + $": {itemDrawer.Name}";
                        });

                        popupMenu.Items.Add(item);

                    }
                    button.DropDownControl = popupMenu;

                }
                else
                {
                    button.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
                }



            }
            else
            {
                // With no drawers the button is hidden.
                button.Visible = false;
            }
        }
        #endregion

        private void CashDrawerDropdownButton_Click(object sender, EventArgs e)
        {
            var drawer = CashDrawerDropdownButton.Tag as CashDrawer;
            // Tag is null when ConfigureDrawerButton found no drawers.
            if (drawer is null)
            {
                return;
            }

            // Any failure to open is shown as a message, and the finally block restores the cursor
            // either way.
            try
            {
                Cursor = Cursors.WaitCursor;
                drawer.OpenDrawer();
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void lblAmountReceived_Click(object sender, EventArgs e)
        {

        }

        private void sbAccept_Click(object sender, EventArgs e)
        {
            if (_viewModel.Accept(null))
                pw.PaymentReady();
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            pw.Close();
        }
    }
}
