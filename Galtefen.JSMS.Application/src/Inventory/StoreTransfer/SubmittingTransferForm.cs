/*
 * A modal wait window that calls SetPickedUp on an add-store-transfer view model as soon as it
 * loads and closes itself afterwards, showing any error message first.
 */
namespace Galtefen.JSMS.Application.Inventory.StoreTransfer;

using Galtefen.JSMS.Application.Controls.BaseForms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public class SubmittingTransferForm : BaseForm
{
    private AddStoreTransferScreenViewModel _vm;
    private IContainer components;
    private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;

    public SubmittingTransferForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// _vm must be set before ShowDialog: Load fires inside ShowDialog and awaits _vm.SetPickedUp,
    /// and this call blocks until that handler closes the form.
    /// </summary>
    public void SubmitFor(IWin32Window owner, AddStoreTransferScreenViewModel vm)
    {
        this._vm = vm;
        _ = this.ShowDialog(owner);
    }

    private async void SubmittingTransferForm_Load(object sender, EventArgs e)
    {
        try
        {
            await this._vm.SetPickedUp();
        }
        catch (Exception ex)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
        }

        // Reached after success or a caught error, which ends the modal loop.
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SubmittingTransferForm));
        this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
        this.SuspendLayout();
        // 
        // progressPanel1
        // 
        this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.progressPanel1.Appearance.Options.UseBackColor = true;
        this.progressPanel1.Caption = "Sending Transfer";
        this.progressPanel1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.progressPanel1.Location = new System.Drawing.Point(22, 12);
        this.progressPanel1.Name = "progressPanel1";
        this.progressPanel1.ShowDescription = false;
        this.progressPanel1.Size = new System.Drawing.Size(282, 66);
        this.progressPanel1.TabIndex = 0;
        this.progressPanel1.Text = "ss";
        // 
        // SubmittingTransferForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(332, 115);
        this.ControlBox = false;
        this.Controls.Add(this.progressPanel1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.IconOptions.Icon = ((System.Drawing.Icon) (resources.GetObject("SubmittingTransferForm.IconOptions.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SubmittingTransferForm";
        this.Text = "Sending Transfer";
        this.Load += new System.EventHandler(this.SubmittingTransferForm_Load);
        this.ResumeLayout(false);
    }
}
