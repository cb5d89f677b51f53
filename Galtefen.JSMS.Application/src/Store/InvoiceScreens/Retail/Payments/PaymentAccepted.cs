/*
 * A confirmation screen shown after a payment is recorded. OnLoad finds the new payment by
 * Request.NewPaymentId and shows its signature and card approval details. It then offers receipt
 * print or preview, emailing, a gift receipt or checklist, and closing. OnLoad must run first,
 * because it sets _payment, which every click handler and CheckInvoicePrintButton read. Shipping
 * invoices that are not yet fulfilled switch the screen into a shipping mode that changes labels
 * and redirects the gift receipt button. Receipt flags and customer email changes are saved
 * through fresh units of work from _appSession, not the one used for loading.
 */
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraWizard;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.ReceiptPrinting;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;
using Galtefen.JSMS.Services.Reports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
  public class PaymentAccepted : BasePaymentView
  {
    /// <summary>
    /// Set true only by SetForShipping; simpleButton2_Click_1 reads it to print the order checklist
    /// instead of opening the gift receipt form.
    /// </summary>
    bool _setForShipping = false;
    IReceiptPrintingService _receiptPrintingService;
    /// <summary>
    /// Null until OnLoad assigns it; every handler below dereferences it.
    /// </summary>
    InvoicePayment _payment; 
    IAppSession _appSession;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Supplies the station default printer and the system receipt settings. Only the two-argument
    /// constructor sets it, along with _receiptPrintingService and _appSession.
    /// </summary>
    Business.Services.Framework.Services.Settings.ISettingsCoordinator _settingsCoordinator = null;
    /// <summary>
    /// Builds the controls only; no services or settings are assigned.
    /// </summary>
    public PaymentAccepted()
    {
      InitializeComponent();
    }

    public PaymentAccepted(Business.Services.Framework.Services.Settings.ISettingsCoordinator settingsCoordinator, IAppSession appSession)
    {
      _settingsCoordinator = settingsCoordinator;
      InitializeComponent();
      _receiptPrintingService = ServiceLocator.Resolve<IReceiptPrintingService>();
      _appSession = appSession;
    }
    /// <summary>
    /// Does nothing once the invoice is Fulfilled. Membership invoices turn the print button into a
    /// checklist print and lock the email box.
    /// </summary>
    private void SetForShipping()
    {
      if(_payment.Invoice.state != Invoice.InvoiceState.Fulfilled)
      {
        if (_payment.Invoice.invoiceType == Invoice.InvoiceType.StoreMembership)
        {
          txtCustomerEmail.Properties.ReadOnly = true;
          sbEmailReceipt.Visible = false;
          sbPrintReceipt.Text = Properties.Resources.PaymentAccepted_SetForShipping_Print_Checklist;
          lblReceiptPrinter.Text = Properties.Resources.PaymentAccepted_SetForShipping_Checklist_Printer;
          ckPreview.Visible = false; // no preview for this
        }
        else
        {
          lblSig.Visible = true;
          picSIg.Visible = true;
          ckPreview.Visible = true;
        }

        // Repeats the zero-balance check from OnLoad, so the more-payments button stays hidden
        // either way.
        if (_payment.Invoice.balance == 0)
          btnMorePayements.Visible = false;

        simpleButton1.Text = Properties.Resources.PaymentAccepted_SetForShipping_Close;
        _setForShipping = true;
        cbPrinters.Visible = false;
        // Runs after the branch above, so the signature label and picture end up visible only when
        // a signature was captured, even for non-membership invoices.
        if (_payment.sigCaptured)
        {
          lblSig.Visible = true;
          picSIg.Visible = true;
        }
        else
        {
          lblSig.Visible = false;
          picSIg.Visible = false;
        }
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      btnMorePayements.Text = Properties.Resources.PaymentAccepted_OnLoad_;

      // Reload refreshes the invoice from the data store, so balance, state and ReceiptPrinted
      // reflect the payment that was just saved.
      _payment = pw.Uow.Query<InvoicePayment>().FirstOrDefault(ip => ip.id == Request.NewPaymentId);
      pw.Uow.Reload(_payment.Invoice);

      if (_payment.sigCaptured)
      {
        // If the stored signature cannot be turned into an image, the failure is swallowed and the
        // picture stays empty.
        try
        {
          picSIg.Image = _payment.signatureImage;
        }
        catch { }
      }
      else//signature not captured
      {
        picSIg.Visible = false;
        this.lblSig.Text = Properties.Resources.PaymentAccepted_OnLoad_No_Signature_Captured;
        lblNoSignature.Visible = true;
      }

      if (_payment.method != null)
      {
        // Only credit and debit payments show an approval code and a processor transaction id;
        // other methods leave both labels as designed.
        if (_payment.method.Value == InvoicePayment.InvoicePaymentMethodType.creditCard || _payment.method.Value == InvoicePayment.InvoicePaymentMethodType.debitCard)
        {
          lblAuthInfo1.Text = @"ACode: " + _payment.ccpApprovalCode;
          lblAUthInfo2.Text = @"Tr Id: " + _payment.ccpProcessorTransactionId;
        }
      }

      if (_payment.Invoice.customer != null)
      {
        txtCustomerEmail.EditValue = _payment.Invoice.customer.email;
      }

      if (_payment.Invoice.balance == 0)
      {
        btnMorePayements.Visible = false;
      }

    if (_payment.Invoice.isShipping)
    {
      SetForShipping();
    }

      // Printers are listed default-first. The station's default printer wins if its id is in the
      // list; otherwise the first printer flagged IsDefault is used; otherwise nothing is
      // selected. Example: station setting "P2" with printers P1 (default) and P2 selects P2,
      // while "P9" selects P1.
      ReceiptPrinterSettings receiptPrinterSettings = _receiptPrintingService.GetSettings();
      cbPrinters.Properties.DataSource = receiptPrinterSettings.ReceiptPrinters.OrderByDescending(p => p.IsDefault);

      string defaultPrinterId = _settingsCoordinator.station["station.defaultreceiptprinter"];

      if(receiptPrinterSettings.ReceiptPrinters.Any(c => c.PrinterId == defaultPrinterId))
      {
        cbPrinters.EditValue = defaultPrinterId;
      }
      else if(receiptPrinterSettings.ReceiptPrinters.Any(p => p.IsDefault))
      {
        cbPrinters.EditValue = receiptPrinterSettings.ReceiptPrinters?.FirstOrDefault(p => p.IsDefault)?.PrinterId;
      }

      // These run after SetForShipping, so they override the preview and email visibility it
      // chose.
      ckPreview.Visible = receiptPrinterSettings.CanGeneratePreviewXtraReport; // show preview
      sbEmailReceipt.Visible = receiptPrinterSettings.CanEmailReceipt; // can Email
      simpleButton2.Visible = receiptPrinterSettings.CanGenerateGiftReceipt; // show gift receipt button
      CheckInvoicePrintButton();
    }

    /// <summary>
    /// Disables printing when reprints are turned off and a receipt was already printed, or when
    /// partial receipts are turned off (they are allowed by default) and the invoice is not
    /// fulfilled. It never re-enables the button.
    /// </summary>
    public void CheckInvoicePrintButton()
    {
      if (_settingsCoordinator.system.getSettingAsBool("system.invoice.disablereceiptreprints", false) && _payment.Invoice.ReceiptPrinted)
      {
        sbPrintReceipt.Enabled = false;
      }
      if (!_settingsCoordinator.system.getSettingAsBool("system.receipt.allowpartial", true) && !_payment.Invoice.IsInFulfilledState())
      {
        sbPrintReceipt.Enabled = false;
      }
    }

    private void TerminalCashPaymentAccepted_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// The invoice is marked printed, in memory and in its own committed unit of work, before
    /// preview or print runs. A failed or previewed print still counts as printed for the reprint
    /// rule.
    /// </summary>
    private void simpleButton2_Click(object sender, EventArgs e)
    {
      _payment.Invoice.ReceiptPrinted = true;
      using (var uow = _appSession.BeginUnitOfWork())
      {
        Invoice inv = uow.Query<Invoice>().Where(i => i.id == _payment.Invoice.id).FirstOrDefault();
        if (inv != null) 
        {
          inv.ReceiptPrinted = true; 
          uow.CommitChanges();
        }
      }

      if (ckPreview.Checked) // show print preview window
      {
        XtraReport receipt = 
            _receiptPrintingService.GetReceiptXtraReport(_payment.Invoice.id, receiptType: Business.Services.ReceiptPrinting.Services.ReceiptTypeToPrint.NormalReceipt);

        receipt.ShowPreview();
      }
      else
      {
        Cursor = Cursors.WaitCursor;
        // With no printer chosen, an empty id is passed; one copy of a normal receipt is
        // requested.
        var selectedPrinter = cbPrinters.EditValue != null ? cbPrinters.EditValue.ToString() : "";
        if (!_receiptPrintingService.PrintReceipt(_payment.Invoice.id, selectedPrinter, 1, receiptType: ReceiptTypeToPrint.NormalReceipt))
        {
          XtraMessageBox.Show("Error Printing Receipt");
        }
        Cursor = Cursors.Default;
      }
      // Re-evaluated after printing, so the reprint rule can disable the button immediately.
      CheckInvoicePrintButton();
    }
    /// <summary>
    /// The email button is enabled only while the address box holds non-whitespace text.
    /// </summary>
    private void UpdateVisibility()
    {
      sbEmailReceipt.Enabled = !string.IsNullOrWhiteSpace(txtCustomerEmail.Text);
    }

    private void simpleButton3_Click(object sender, EventArgs e)
    {
      // Only an exactly empty box is refused here.
      if(txtCustomerEmail.Text != "")
      {
        Cursor = Cursors.WaitCursor;
        try
        {
          ReportManager mgr = ServiceLocator.Resolve<ReportManager>();

          MemoryStream memStream;
          // The PDF is built from an invoice loaded in a separate unit of work. The stream is
          // disposed after the progress dialog closes.
          using (UnitOfWork uow = _appSession.BeginUnitOfWork())
          {
            Invoice inv = uow.Query<Invoice>().FirstOrDefault(i => i.id == _payment.Invoice.id);
            memStream = mgr.getReportAsPdfMemoryStream(inv);
          }

          DialogResult sendResult;
          using (memStream)
          using (EmailProgressForm f = new EmailProgressForm(memStream, txtCustomerEmail.Text))
          {
            Cursor = Cursors.Default;
            sendResult = f.ShowDialog();
          }
          // The address update is offered only when the send succeeded, the invoice has a
          // customer, and the typed address differs from the stored one, ignoring case.
          if (sendResult != DialogResult.OK)
            return;

          if (_payment.Invoice.customer == null)
            return;

          if (string.Equals(txtCustomerEmail.Text, _payment.Invoice.customer.email, StringComparison.OrdinalIgnoreCase))
            return;

          if (XtraMessageBox.Show("Update the customer's e-mail address to be " + txtCustomerEmail.Text, "Update Customer's E-mail Address", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            return;

          using (UnitOfWork updateUOW = _appSession.BeginUnitOfWork())
          {
            Business.Model.Customer cust = updateUOW.Query<Business.Model.Customer>().FirstOrDefault(c => c.id == _payment.Invoice.customer.id);
            if (cust == null)
              return;
            cust.email = txtCustomerEmail.Text;
            // Commit failures get their own message. Any other exception in this method is
            // reported as an email send failure.
            try
            {
              updateUOW.CommitChanges();
            }
            catch
            {
              XtraMessageBox.Show("Error updating e-mail address");
            }
          }
        }
        catch (Exception err)
        {
          Cursor = Cursors.Default;
          XtraMessageBox.Show("Email could not be sent, please check the email address." + Environment.NewLine + err.Message, "Cannot Send Email");
        }
      }
      else
      {
        XtraMessageBox.Show("No E-Mail Address Specified");
      }
    }

    private void txtCustomerEmail_EditValueChanged(object sender, EventArgs e)
    {
      UpdateVisibility();
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
      // Closes whatever form hosts this view; does nothing if there is none.
      ParentForm?.Close();
    }

    private void btnMorePayements_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Outside shipping mode this opens the gift receipt form for the invoice; in shipping mode it
    /// shows the checklist report by invoice number.
    /// </summary>
    private void simpleButton2_Click_1(object sender, EventArgs e)
    {
      if (!_setForShipping)
      {
        using(var form = ServiceLocator.Resolve<GiftReceiptForm>())
        {
          form.Invoice = _payment.Invoice;
          form.ShowDialog();
        }
      }
      else
      {
        Business.Reports.PrepareOrderCheckListReport f = new Business.Reports.PrepareOrderCheckListReport(_appSession, _payment.Invoice.invoiceNumber);
        f.showIt();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentAccepted));
      this.btnMorePayements = new DevExpress.XtraEditors.SimpleButton();
      this.ckPreview = new DevExpress.XtraEditors.CheckEdit();
      this.lblSig = new DevExpress.XtraEditors.LabelControl();
      this.lblReceiptPrinter = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.txtCustomerEmail = new DevExpress.XtraEditors.TextEdit();
      this.picSIg = new DevExpress.XtraEditors.PictureEdit();
      this.sbEmailReceipt = new DevExpress.XtraEditors.SimpleButton();
      this.sbPrintReceipt = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
      this.lblHeader = new DevExpress.XtraEditors.LabelControl();
      this.lblNoSignature = new DevExpress.XtraEditors.LabelControl();
      this.lblAuthInfo1 = new DevExpress.XtraEditors.LabelControl();
      this.lblAUthInfo2 = new DevExpress.XtraEditors.LabelControl();
      this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
      this.cbPrinters = new DevExpress.XtraEditors.LookUpEdit();
      ((System.ComponentModel.ISupportInitialize)(this.ckPreview.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCustomerEmail.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picSIg.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // btnMorePayements
      // 
      resources.ApplyResources(this.btnMorePayements, "btnMorePayements");
      this.btnMorePayements.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnMorePayements.Appearance.Font")));
      this.btnMorePayements.Appearance.Options.UseFont = true;
      this.btnMorePayements.AutoWidthInLayoutControl = true;
      this.btnMorePayements.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cash_32;
      this.btnMorePayements.Name = "btnMorePayements";
      this.btnMorePayements.Click += new System.EventHandler(this.btnMorePayements_Click);
      // 
      // ckPreview
      // 
      resources.ApplyResources(this.ckPreview, "ckPreview");
      this.ckPreview.Name = "ckPreview";
      this.ckPreview.Properties.Caption = resources.GetString("ckPreview.Properties.Caption");
      this.ckPreview.Properties.DisplayValueChecked = resources.GetString("ckPreview.Properties.DisplayValueChecked");
      this.ckPreview.Properties.DisplayValueGrayed = resources.GetString("ckPreview.Properties.DisplayValueGrayed");
      this.ckPreview.Properties.DisplayValueUnchecked = resources.GetString("ckPreview.Properties.DisplayValueUnchecked");
      this.ckPreview.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckPreview.Properties.GlyphVerticalAlignment")));
      // 
      // lblSig
      // 
      resources.ApplyResources(this.lblSig, "lblSig");
      this.lblSig.Name = "lblSig";
      // 
      // lblReceiptPrinter
      // 
      resources.ApplyResources(this.lblReceiptPrinter, "lblReceiptPrinter");
      this.lblReceiptPrinter.Name = "lblReceiptPrinter";
      // 
      // labelControl2
      // 
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // txtCustomerEmail
      // 
      resources.ApplyResources(this.txtCustomerEmail, "txtCustomerEmail");
      this.txtCustomerEmail.Name = "txtCustomerEmail";
      this.txtCustomerEmail.EditValueChanged += new System.EventHandler(this.txtCustomerEmail_EditValueChanged);
      // 
      // picSIg
      // 
      resources.ApplyResources(this.picSIg, "picSIg");
      this.picSIg.Name = "picSIg";
      // 
      // sbEmailReceipt
      // 
      resources.ApplyResources(this.sbEmailReceipt, "sbEmailReceipt");
      this.sbEmailReceipt.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.EmailReciept_24;
      this.sbEmailReceipt.Name = "sbEmailReceipt";
      this.sbEmailReceipt.Click += new System.EventHandler(this.simpleButton3_Click);
      // 
      // sbPrintReceipt
      // 
      resources.ApplyResources(this.sbPrintReceipt, "sbPrintReceipt");
      this.sbPrintReceipt.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.PrintReceipt_24;
      this.sbPrintReceipt.Name = "sbPrintReceipt";
      this.sbPrintReceipt.Click += new System.EventHandler(this.simpleButton2_Click);
      // 
      // simpleButton1
      // 
      resources.ApplyResources(this.simpleButton1, "simpleButton1");
      this.simpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton1.Appearance.Font")));
      this.simpleButton1.Appearance.Options.UseFont = true;
      this.simpleButton1.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_32;
      this.simpleButton1.Name = "simpleButton1";
      this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
      // 
      // lblHeader
      // 
      resources.ApplyResources(this.lblHeader, "lblHeader");
      this.lblHeader.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.lblHeader.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblHeader.Appearance.Font")));
      this.lblHeader.Appearance.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_16;
      this.lblHeader.Appearance.Options.UseBackColor = true;
      this.lblHeader.Appearance.Options.UseFont = true;
      this.lblHeader.Appearance.Options.UseImage = true;
      this.lblHeader.Appearance.Options.UseTextOptions = true;
      this.lblHeader.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.lblHeader.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.lblHeader.Name = "lblHeader";
      // 
      // lblNoSignature
      // 
      resources.ApplyResources(this.lblNoSignature, "lblNoSignature");
      this.lblNoSignature.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblNoSignature.Appearance.Font")));
      this.lblNoSignature.Appearance.Options.UseFont = true;
      this.lblNoSignature.Name = "lblNoSignature";
      // 
      // lblAuthInfo1
      // 
      resources.ApplyResources(this.lblAuthInfo1, "lblAuthInfo1");
      this.lblAuthInfo1.Appearance.Options.UseTextOptions = true;
      this.lblAuthInfo1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblAuthInfo1.Name = "lblAuthInfo1";
      // 
      // lblAUthInfo2
      // 
      resources.ApplyResources(this.lblAUthInfo2, "lblAUthInfo2");
      this.lblAUthInfo2.Appearance.Options.UseTextOptions = true;
      this.lblAUthInfo2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblAUthInfo2.Name = "lblAUthInfo2";
      // 
      // simpleButton2
      // 
      resources.ApplyResources(this.simpleButton2, "simpleButton2");
      this.simpleButton2.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.SheetItem_add_24;
      this.simpleButton2.Name = "simpleButton2";
      this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click_1);
      // 
      // cbPrinters
      // 
      resources.ApplyResources(this.cbPrinters, "cbPrinters");
      this.cbPrinters.Name = "cbPrinters";
      this.cbPrinters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbPrinters.Properties.Buttons"))))});
      this.cbPrinters.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cbPrinters.Properties.Columns"), resources.GetString("cbPrinters.Properties.Columns1"))});
      this.cbPrinters.Properties.DisplayMember = "PrinterName";
      this.cbPrinters.Properties.NullText = resources.GetString("cbPrinters.Properties.NullText");
      this.cbPrinters.Properties.PopupSizeable = false;
      this.cbPrinters.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.cbPrinters.Properties.ValueMember = "PrinterId";
      // 
      // PaymentAccepted
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.simpleButton2);
      this.Controls.Add(this.lblAUthInfo2);
      this.Controls.Add(this.lblAuthInfo1);
      this.Controls.Add(this.lblNoSignature);
      this.Controls.Add(this.btnMorePayements);
      this.Controls.Add(this.ckPreview);
      this.Controls.Add(this.lblSig);
      this.Controls.Add(this.lblReceiptPrinter);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.txtCustomerEmail);
      this.Controls.Add(this.picSIg);
      this.Controls.Add(this.sbEmailReceipt);
      this.Controls.Add(this.sbPrintReceipt);
      this.Controls.Add(this.simpleButton1);
      this.Controls.Add(this.lblHeader);
      this.Controls.Add(this.cbPrinters);
      this.Name = "PaymentAccepted";
      this.Load += new System.EventHandler(this.TerminalCashPaymentAccepted_Load);
      ((System.ComponentModel.ISupportInitialize)(this.ckPreview.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCustomerEmail.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picSIg.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// Wired to simpleButton2_Click; prints or previews the receipt.
    /// </summary>
    private SimpleButton sbPrintReceipt;
    /// <summary>
    /// Wired to simpleButton1_Click, closing the parent form; relabeled in shipping mode.
    /// </summary>
    private SimpleButton simpleButton1;
    private LabelControl lblHeader;
    /// <summary>
    /// Wired to simpleButton3_Click; visibility comes from CanEmailReceipt.
    /// </summary>
    private SimpleButton sbEmailReceipt;
    private PictureEdit picSIg;
    private TextEdit txtCustomerEmail;
    private LabelControl labelControl2;
    private LabelControl lblReceiptPrinter;
    private LabelControl lblSig;
    private CheckEdit ckPreview;
    private SimpleButton btnMorePayements;
    private LabelControl lblNoSignature;
    private LabelControl lblAuthInfo1;
    private LabelControl lblAUthInfo2;
    /// <summary>
    /// Wired to simpleButton2_Click_1; visibility comes from CanGenerateGiftReceipt.
    /// </summary>
    private SimpleButton simpleButton2;
    /// <summary>
    /// Lookup of printers showing PrinterName with PrinterId as its value.
    /// </summary>
    private LookUpEdit cbPrinters;
  }
}
