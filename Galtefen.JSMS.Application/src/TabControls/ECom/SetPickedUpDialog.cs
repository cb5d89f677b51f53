/*
 * Asks the user to confirm that an e-commerce order has been picked up. On Yes, it marks the order
 * locally and then posts a summary to the site API. The summary has one entry per site order line,
 * with ordered and picked quantities, plus an overall result. ShowDialogForOrder must be the entry
 * point, because it stores the order that the Yes handler uses. The dialog returns OK only when
 * the whole sequence finishes without an exception.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model.ECom;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;

namespace Galtefen.JSMS.Application.TabControls.ECom
{
	public partial class SetPickedUpDialog : BaseForm
	{
		private EComOrder _order;

		public SetPickedUpDialog()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialogForOrder(EComOrder order, IWin32Window owner)
		{
			_order = order;
			return ShowDialog(owner);
		}

		private void sbNo_Click(object sender, EventArgs e)
		{
			// Setting DialogResult before Close makes ShowDialogForOrder return Cancel.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private async void sbYes_Click(object sender, EventArgs e)
		{
			try
			{
				progressPanel1.Visible = true;
				progressPanel1.BringToFront();
				lblReadyForPickup.Visible = false;
				sbNo.Enabled = false;
				sbYes.Enabled = false;

				// Runs before the post, so if it throws, nothing is sent to the site API.
				_order.SetPickedUp();

				var client = ServiceLocator.Resolve<CharmSysCloudExtSiteApiClient>();

				// Fulfillment rows sharing a SiteOrderDetailMasterId are merged. For example, rows
				// with Qty 2/picked 2 and Qty 1/picked 0 become one entry with ordered 3 and
				// picked 2. That entry is short but not empty, so the result is SomeItemsPickedUp.
				// PickupDetails is a deferred LINQ query, so it is re-evaluated on each
				// enumeration.
				var data = new SiteEComOrderPickedUp
				{
					SiteEComOrderId = _order.SiteEComOrderId,
					PickupDetails = _order.FulfillmentDetails
						.GroupBy(od => od.EComOrderDetail.SiteOrderDetailMasterId)
						.Select(g => new SiteEComOrderPickedUpDetail
						{
							SiteEComOrderDetailId = g.Key,
							QtyOrdered = g.Sum(x => x.Qty),
							QtyPicked = g.Sum(x => x.EComQtyPicked)
						})
				};

				// The order of checks matters. A line with ordered 0 and picked 0 counts as
				// matched. An empty PickupDetails gives AllItemsPickedUp. NothingPickedUp applies
				// only when some line was short and nothing was picked on any line.
				if (data.PickupDetails.All(pd => pd.QtyOrdered == pd.QtyPicked))
				{
					data.Result = SiteEComOrderPickedUpResult.AllItemsPickedUp;
				}
				else if (data.PickupDetails.All(pd => pd.QtyPicked == 0))
				{
					data.Result = SiteEComOrderPickedUpResult.NothingPickedUp;
				}
				else
				{
					data.Result = SiteEComOrderPickedUpResult.SomeItemsPickedUp;
				}

				await client.PostOrderPickedUp(data);

				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message);
				DialogResult = DialogResult.Cancel;
			}

			// Reached on both success and failure, so the dialog always closes after an attempt.
			Close();
		}

		private void SetPickedUpDialog_Load(object sender, System.EventArgs e)
		{
			// Resets visibility on each load, so the question shows until Yes swaps in the
			// progress panel.
			progressPanel1.Visible = false;
			lblReadyForPickup.Visible = true;
		}
	}
}
