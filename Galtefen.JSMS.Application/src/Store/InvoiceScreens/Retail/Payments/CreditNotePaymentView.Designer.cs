namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    partial class CreditNotePaymentView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditNotePaymentView));
            this.searchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.linqInstantFeedbackSource1 = new DevExpress.Data.Linq.LinqInstantFeedbackSource();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.paymentInfoTopPanel1 = new Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments.PaymentInfoTopPanel();
            this.lblCreditNoteAmountTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbAccept = new DevExpress.XtraEditors.SimpleButton();
            this.lblErrorMessage = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // searchLookUpEdit1
            // 
            resources.ApplyResources(this.searchLookUpEdit1, "searchLookUpEdit1");
            this.searchLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "SelectedCreditNote", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            this.searchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("searchLookUpEdit1.Properties.Buttons"))))});
            this.searchLookUpEdit1.Properties.DataSource = this.linqInstantFeedbackSource1;
            this.searchLookUpEdit1.Properties.DisplayMember = "InvoiceNumber";
            this.searchLookUpEdit1.Properties.NullText = resources.GetString("searchLookUpEdit1.Properties.NullText");
            this.searchLookUpEdit1.Properties.NullValuePrompt = resources.GetString("searchLookUpEdit1.Properties.NullValuePrompt");
            this.searchLookUpEdit1.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit1.Properties.ValueMember = "this";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments.CreditNotePaymentViewModel);
            // 
            // linqInstantFeedbackSource1
            // 
            this.linqInstantFeedbackSource1.AreSourceRowsThreadSafe = true;
            this.linqInstantFeedbackSource1.DesignTimeElementType = typeof(Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments.CreditNotePaymentLookupViewModel);
            this.linqInstantFeedbackSource1.KeyExpression = "InvoiceId";
            this.linqInstantFeedbackSource1.GetQueryable += new System.EventHandler<DevExpress.Data.Linq.GetQueryableEventArgs>(this.LinqInstantFeedbackSource1_GetQueryable);
            this.linqInstantFeedbackSource1.DismissQueryable += new System.EventHandler<DevExpress.Data.Linq.GetQueryableEventArgs>(this.LinqInstantFeedbackSource1_DismissQueryable);
            // 
            // searchLookUpEdit1View
            // 
            resources.ApplyResources(this.searchLookUpEdit1View, "searchLookUpEdit1View");
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvoiceNumber,
            this.colCustomer,
            this.colAmount});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colInvoiceNumber
            // 
            resources.ApplyResources(this.colInvoiceNumber, "colInvoiceNumber");
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            // 
            // colCustomer
            // 
            resources.ApplyResources(this.colCustomer, "colCustomer");
            this.colCustomer.FieldName = "Customer";
            this.colCustomer.Name = "colCustomer";
            // 
            // colAmount
            // 
            resources.ApplyResources(this.colAmount, "colAmount");
            this.colAmount.DisplayFormat.FormatString = "c2";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // paymentInfoTopPanel1
            // 
            resources.ApplyResources(this.paymentInfoTopPanel1, "paymentInfoTopPanel1");
            this.paymentInfoTopPanel1.DataSource = typeof(Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments.BasePaymentViewModel);
            this.paymentInfoTopPanel1.Name = "paymentInfoTopPanel1";
            // 
            // lblCreditNoteAmountTitle
            // 
            resources.ApplyResources(this.lblCreditNoteAmountTitle, "lblCreditNoteAmountTitle");
            this.lblCreditNoteAmountTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblCreditNoteAmountTitle.Appearance.Font")));
            this.lblCreditNoteAmountTitle.Appearance.Options.UseFont = true;
            this.lblCreditNoteAmountTitle.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsAmountLabelVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblCreditNoteAmountTitle.Name = "lblCreditNoteAmountTitle";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AmountLabelText", true));
            this.labelControl2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsAmountLabelVisible", true));
            this.labelControl2.Name = "labelControl2";
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.OtherPaymentType_cancel_32;
            this.sbCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Click += new System.EventHandler(this.SbCancel_Click);
            // 
            // sbAccept
            // 
            resources.ApplyResources(this.sbAccept, "sbAccept");
            this.sbAccept.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource1, "CanAccept", true));
            this.sbAccept.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.OtherPaymentType_accept_32;
            this.sbAccept.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbAccept.Name = "sbAccept";
            this.sbAccept.Click += new System.EventHandler(this.SbAccept_Click);
            // 
            // lblErrorMessage
            // 
            resources.ApplyResources(this.lblErrorMessage, "lblErrorMessage");
            this.lblErrorMessage.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblErrorMessage.Appearance.Options.UseForeColor = true;
            this.lblErrorMessage.Appearance.Options.UseTextOptions = true;
            this.lblErrorMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblErrorMessage.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "HasError", true));
            this.lblErrorMessage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ErrorMessage", true));
            this.lblErrorMessage.Name = "lblErrorMessage";
            // 
            // CreditNotePaymentView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.sbAccept);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblCreditNoteAmountTitle);
            this.Controls.Add(this.paymentInfoTopPanel1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.searchLookUpEdit1);
            this.Name = "CreditNotePaymentView";
            this.Load += new System.EventHandler(this.CreditNotePaymentView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.Data.Linq.LinqInstantFeedbackSource linqInstantFeedbackSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PaymentInfoTopPanel paymentInfoTopPanel1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.LabelControl lblCreditNoteAmountTitle;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.SimpleButton sbAccept;
        private DevExpress.XtraEditors.LabelControl lblErrorMessage;
    }
}
