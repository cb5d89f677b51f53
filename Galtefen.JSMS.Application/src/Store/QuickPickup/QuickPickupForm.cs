/*
 * Looks up a click-and-collect order by the number the clerk typed and, when it is in the
 * ReadyForPickup state, hands it to SetPickedUpDialog inside one unit of work. The order is read,
 * changed and saved through that same unit of work. Changes are committed only when the dialog
 * returns OK; on any other result the unit of work is disposed without committing. A missing order
 * and an order in any other state get the same not-ready message.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.TabControls.ECom;
using Galtefen.JSMS.Business.Model.ECom;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Store.QuickPickup
{
    /// <summary>
    /// The My tab's quick pickup: the clerk types the click-and-collect order number; an order that
    /// is ready for pickup goes through the pickup dialog (SetPickedUpDialog), any other is refused
    /// as not ready.
    /// </summary>
    public class QuickPickupForm : BaseForm
    {
        /// <summary>
        /// Session that opens the unit of work for each pickup attempt.
        /// </summary>
        private readonly AppSession _was;
        private readonly TextEdit txtOrderNumber;

        public QuickPickupForm(AppSession was)
        {
            _was = was;
            Text = "Quick Pickup";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(360, 110);
            var lblOrderNumber = new LabelControl { Name = "lblOrderNumber", Text = "Order number", Location = new Point(12, 18) };
            txtOrderNumber = new TextEdit { Name = "txtOrderNumber", Location = new Point(110, 15), Size = new Size(238, 20) };
            var sbPickup = new SimpleButton { Name = "sbPickup", Text = "Pick up", Location = new Point(192, 70) };
            var sbClose = new SimpleButton { Name = "sbClose", Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(273, 70) };
            sbPickup.Click += sbPickup_Click;
            Controls.AddRange(new Control[] { lblOrderNumber, txtOrderNumber, sbPickup, sbClose });
            // Enter in the text box runs the pickup, and Esc closes the form with Cancel.
            AcceptButton = sbPickup;
            CancelButton = sbClose;
        }

        private void sbPickup_Click(object sender, EventArgs e)
        {
            // A null text becomes empty, and trimming lets " 1234 " match order number "1234".
            var orderNumber = (txtOrderNumber.Text ?? "").Trim();
            using (var uow = _was.BeginUnitOfWork())
            {
                var order = uow.Query<EComOrder>().FirstOrDefault(o => o.OrderNumber == orderNumber);
                // An empty or unknown number finds no order, so it gets the same message as an
                // order that is not ready.
                if (order == null || order.State != EComOrderState.ReadyForPickup)
                {
                    XtraMessageBox.Show(this, Resources.QuickPickupFormNotReady);
                    return;
                }
                // The dialog works on the order loaded in this unit of work, so its changes are
                // saved only by the commit below.
                if (new SetPickedUpDialog().ShowDialogForOrder(order, this) == DialogResult.OK)
                {
                    uow.CommitChanges();
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }
    }
}
