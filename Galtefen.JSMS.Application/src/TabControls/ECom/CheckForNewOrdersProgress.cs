/*
 * Downloads pending e-commerce orders as soon as the dialog loads, streaming progress text into
 * the panel, then shows either the received-order count or an error message. The OK button stays
 * disabled until the download ends, and FormClosing uses that state to block user closes
 * meanwhile.
 */
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi;
using System;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.TabControls.ECom;

public partial class CheckForNewOrdersProgress : Controls.BaseForms.BaseForm
{
    public CheckForNewOrdersProgress()
    {
        this.InitializeComponent();
        this.sbOK.Enabled = false;
        this.lblDone.Visible = false;
        this.lblErrored.Visible = false;
    }

    private async void CheckForNewOrdersProgress_Load(object sender, EventArgs e)
    {
        var service = ServiceLocator.Resolve<CharmSysCloudExtSiteEComOrderService>();
        // Progress<T> is created here on the UI thread, so each reported string is posted back to
        // it before updating the panel.
        var progressResponder = new Progress<string>(x => this.progressPanel1.Description = x);

        try
        {
            var result = await service.DownloadPendingEComOrders(progressResponder);
            this.progressPanel1.Visible = false;

            // The early return on failure still passes through finally, so OK becomes enabled.
            if (result.Failed)
            {
                this.lblErrored.Visible = true;
                this.lblErrored.Text = result.ErrorMessage;
                return;
            }

            this.lblDone.Visible = true;
            this.lblDone.Text = $"{result.NumberOfOrdersDownloadedSuccessfully} Order(s) Received.";
        }
        catch (Exception ex)
        {
            this.progressPanel1.Visible = false;
            this.lblErrored.Visible = true;
            this.lblErrored.Text = ex.Message;
        }
        finally
        {
            // Runs on success, failure and exception alike, so the dialog can always be dismissed
            // afterwards.
            this.sbOK.Enabled = true;
        }
    }

    private void CheckForNewOrdersProgress_FormClosing(object sender, FormClosingEventArgs e)
    {
        // An enabled OK means loading finished, so every close is allowed.
        if (this.sbOK.Enabled) return;

        switch (e.CloseReason)
        {
            case CloseReason.ApplicationExitCall:
            case CloseReason.WindowsShutDown:
            case CloseReason.TaskManagerClosing:
            case CloseReason.FormOwnerClosing:
                e.Cancel = false;
                break;

            // Other reasons, such as the user clicking the title-bar close, are cancelled while
            // the download runs.
            default:
                e.Cancel = true;
                break;
        }
    }

    private void sbOK_Click(object sender, EventArgs e)
    {
        this.Close();
    }
}
