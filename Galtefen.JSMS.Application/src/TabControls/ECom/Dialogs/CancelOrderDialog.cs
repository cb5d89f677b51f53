/*
 * Confirms cancelling a click-and-collect order. On Yes it marks the order cancelled and posts the
 * cancellation to the site API. That post sends one detail per site order line, with the
 * fulfillment quantities summed. ShowDialogForOrder must be used to open it, because it stores the
 * order that the Yes handler reads. The dialog returns OK only when the post succeeds; No and
 * failures return Cancel. Saving the order afterwards is left to the caller.
 */
namespace Galtefen.JSMS.Application.TabControls.ECom.Dialogs
{
    using DevExpress.XtraEditors;
    using Galtefen.JSMS.Application.Controls.BaseForms;
    using Galtefen.JSMS.Business;
    using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi;
    using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;
    using Galtefen.JSMS.Business.Model.ECom;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Asks whether the click-and-collect order is cancelled; on Yes the order is cancelled (every
    /// line a refund) and the web shop is told, in the form of SetReadyForPickupDialog.
    /// </summary>
    public class CancelOrderDialog : BaseForm
    {
        /// <summary>
        /// Set only by ShowDialogForOrder; a plain ShowDialog leaves it null for the Yes handler.
        /// </summary>
        private EComOrder _order;
        private readonly SimpleButton sbYes;
        private readonly SimpleButton sbNo;

        public CancelOrderDialog()
        {
            Text = "Cancel order";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(360, 120);
            var lblCancel = new LabelControl { Name = "lblCancel", Text = "Do you wish to cancel this order?", Location = new Point(12, 20) };
            sbYes = new SimpleButton { Name = "sbYes", Text = "Yes", Location = new Point(192, 80) };
            sbNo = new SimpleButton { Name = "sbNo", Text = "No", Location = new Point(273, 80) };
            sbYes.Click += sbYes_Click;
            // No ends the dialog with Cancel and leaves the order untouched.
            sbNo.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.AddRange(new Control[] { lblCancel, sbYes, sbNo });
        }

        public DialogResult ShowDialogForOrder(EComOrder order, IWin32Window owner)
        {
            _order = order;
            return this.ShowDialog(owner);
        }

        /// <summary>
        /// Both buttons are disabled while the post is awaited, so a second click cannot run this
        /// twice.
        /// </summary>
        private async void sbYes_Click(object sender, EventArgs e)
        {
            sbYes.Enabled = false;
            sbNo.Enabled = false;
            try
            {
                // The order is changed in memory before the post. If the post throws, the dialog
                // still returns Cancel, and the caller decides whether to keep the change.
                _order.SetCancelled();
                var api = ServiceLocator.Resolve<CharmSysCloudExtSiteApiClient>();
                // Fulfillment rows are grouped by site line. For example, two rows for one line
                // with Qty 2 and 1 and picked 1 and 0 send QtyOrdered 3 and QtyPicked 1.
                await api.PostOrderCancelled(new SiteEComOrderCancelledOperationDto
                {
                    SiteEComOrderId = _order.SiteEComOrderId,
                    Result = SiteEComOrderOperationResult.AllAffected,
                    Details = _order.FulfillmentDetails.GroupBy(od => od.EComOrderDetail.SiteOrderDetailMasterId).Select(g => new SiteEComOrderCancelledOperationDetailDto
                    {
                        SiteEComOrderDetailId = g.Key,
                        QtyOrdered = g.Sum(x => x.Qty),
                        QtyPicked = g.Sum(x => x.EComQtyPicked)
                    }).ToList()
                });
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The message box is shown without an owner window.
                XtraMessageBox.Show(ex.Message);
                this.DialogResult = DialogResult.Cancel;
            }
            // Closes on both success and failure; the buttons stay disabled because the form is
            // closing.
            this.Close();
        }
    }
}
