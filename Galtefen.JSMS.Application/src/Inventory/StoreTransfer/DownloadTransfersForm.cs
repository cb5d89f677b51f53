/*
 * A small fixed-size wait window that asks InterStoreTransferService to process new incoming
 * orders as soon as it loads, then closes itself.
 */
namespace Galtefen.JSMS.Application.Inventory.StoreTransfer;

using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.InterStoreTransfers;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public class DownloadTransfersForm : BaseForm
{
    private readonly InterStoreTransferService _service;
    private IContainer components;
    private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;

    public DownloadTransfersForm(InterStoreTransferService service)
    {
        this._service = service;
        this.InitializeComponent();
    }

    /// <summary>
    /// Because this is async void, the await hands control back to the message loop, so the window
    /// appears while the service runs. Any exception is caught and shown, and Close runs on both
    /// success and failure.
    /// </summary>
    private async void SubmittingTransferForm_Load(object sender, EventArgs e)
    {
        try
        {
            await this._service.ProcessNewIncomingOrders();
        }
        catch (Exception ex)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
        }

        this.Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
            this.components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DownloadTransfersForm));
        this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
        this.SuspendLayout();
        // 
        // progressPanel1
        // 
        this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.progressPanel1.Appearance.Options.UseBackColor = true;
        this.progressPanel1.Caption = "Downloading Transfers";
        this.progressPanel1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.progressPanel1.Location = new System.Drawing.Point(22, 12);
        this.progressPanel1.Name = "progressPanel1";
        this.progressPanel1.ShowDescription = false;
        this.progressPanel1.Size = new System.Drawing.Size(282, 66);
        this.progressPanel1.TabIndex = 0;
        this.progressPanel1.Text = "ss";
        // 
        // DownloadTransfersForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(332, 115);
        this.ControlBox = false;
        this.Controls.Add(this.progressPanel1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.IconOptions.Icon = ((System.Drawing.Icon) (resources.GetObject("DownloadTransfersForm.IconOptions.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DownloadTransfersForm";
        this.Text = "Downloading Incoming Transfers";
        this.Load += new System.EventHandler(this.SubmittingTransferForm_Load);
        this.ResumeLayout(false);
    }
}
