using System;
using System.Windows.Forms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services.InterStoreTransfers;

namespace Galtefen.JSMS.Application.TabControls.ECom;

/// <summary>
/// Creates the inter-store transfers of the click-and-collect orders that are ready for pickup
/// and still need one (InterStoreTransferService), with a progress panel; OK closes it once done.
/// </summary>
public partial class CreatePendingTransfersProgress : Controls.BaseForms.BaseForm
{
    public CreatePendingTransfersProgress()
    {
        this.InitializeComponent();
        this.sbOK.Enabled = false;
        this.lblDone.Visible = false;
        this.lblErrored.Visible = false;
    }

    private async void CreatePendingTransfersProgress_Load(object sender, EventArgs e)
    {
        try
        {
            await ServiceLocator.Resolve<InterStoreTransferService>().CreateTransfersForEComOrdersNeedingTransfers();
            this.progressPanel1.Visible = false;
            this.lblDone.Visible = true;
        }
        catch (Exception ex)
        {
            this.progressPanel1.Visible = false;
            this.lblErrored.Visible = true;
            this.lblErrored.Text = ex.Message;
        }
        finally
        {
            this.sbOK.Enabled = true;
        }
    }

    private void CreatePendingTransfersProgress_FormClosing(object sender, FormClosingEventArgs e)
    {
        // A user close is refused while the transfers are being created.
        if (!this.sbOK.Enabled && e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
        }
    }

    private void sbOK_Click(object sender, EventArgs e)
    {
        this.Close();
    }
}
