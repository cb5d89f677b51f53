namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid
{
    partial class InvoiceLineItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceLineItem));
            this.lblItemNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblItemDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblItemQuantity = new DevExpress.XtraEditors.LabelControl();
            this.lblItemPrice = new DevExpress.XtraEditors.LabelControl();
            this.lblItemTotal = new DevExpress.XtraEditors.LabelControl();
            this.sbRemove = new DevExpress.XtraEditors.SimpleButton();
            this.sbDetails = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lkReturnReason = new DevExpress.XtraEditors.LookUpEdit();
            this.xpReturnTypes = new DevExpress.Xpo.XPCollection(this.components);
            this.lbReturnReason = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblGiftCardInfo = new DevExpress.XtraEditors.LabelControl();
            this.leOptions = new DevExpress.XtraEditors.LookUpEdit();
            this.xpCollection1 = new DevExpress.Xpo.XPCollection(this.components);
            this.lblOptionName = new DevExpress.XtraEditors.LabelControl();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.llSerialNumber = new System.Windows.Forms.LinkLabel();
            this.lblCommission = new DevExpress.XtraEditors.LabelControl();
            this.lblDiscountAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblDiscount = new DevExpress.XtraEditors.LabelControl();
            this.pbox1 = new System.Windows.Forms.PictureBox();
            this.productBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkReturnReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpReturnTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblItemNumber
            // 
            resources.ApplyResources(this.lblItemNumber, "lblItemNumber");
            this.lblItemNumber.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemNumber.Appearance.Options.UseForeColor = true;
            this.lblItemNumber.AutoEllipsis = true;
            this.lblItemNumber.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblItemNumber.Name = "lblItemNumber";
            this.lblItemNumber.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            // 
            // lblItemDescription
            // 
            resources.ApplyResources(this.lblItemDescription, "lblItemDescription");
            this.lblItemDescription.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemDescription.Appearance.Options.UseForeColor = true;
            this.lblItemDescription.AutoEllipsis = true;
            this.lblItemDescription.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblItemDescription.Name = "lblItemDescription";
            this.lblItemDescription.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            // 
            // lblItemQuantity
            // 
            resources.ApplyResources(this.lblItemQuantity, "lblItemQuantity");
            this.lblItemQuantity.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemQuantity.Appearance.Options.UseForeColor = true;
            this.lblItemQuantity.AutoEllipsis = true;
            this.lblItemQuantity.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblItemQuantity.Name = "lblItemQuantity";
            this.lblItemQuantity.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            // 
            // lblItemPrice
            // 
            resources.ApplyResources(this.lblItemPrice, "lblItemPrice");
            this.lblItemPrice.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemPrice.Appearance.Options.UseForeColor = true;
            this.lblItemPrice.AutoEllipsis = true;
            this.lblItemPrice.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblItemPrice.Name = "lblItemPrice";
            this.lblItemPrice.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            // 
            // lblItemTotal
            // 
            resources.ApplyResources(this.lblItemTotal, "lblItemTotal");
            this.lblItemTotal.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemTotal.Appearance.Options.UseForeColor = true;
            this.lblItemTotal.AutoEllipsis = true;
            this.lblItemTotal.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblItemTotal.Name = "lblItemTotal";
            this.lblItemTotal.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            // 
            // sbRemove
            // 
            resources.ApplyResources(this.sbRemove, "sbRemove");
            this.sbRemove.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.remove_1;
            this.sbRemove.Name = "sbRemove";
            this.sbRemove.Click += new System.EventHandler(this.sbRemove_Click);
            // 
            // sbDetails
            // 
            resources.ApplyResources(this.sbDetails, "sbDetails");
            this.sbDetails.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.treas_details;
            this.sbDetails.Name = "sbDetails";
            this.sbDetails.Click += new System.EventHandler(this.sbDetails_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor2")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Appearance.Options.UseImage = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lkReturnReason);
            this.panelControl1.Controls.Add(this.lbReturnReason);
            this.panelControl1.Controls.Add(this.lblInfo);
            this.panelControl1.Controls.Add(this.lblGiftCardInfo);
            this.panelControl1.Controls.Add(this.leOptions);
            this.panelControl1.Controls.Add(this.lblOptionName);
            this.panelControl1.Controls.Add(this.lblLocation);
            this.panelControl1.Controls.Add(this.llSerialNumber);
            this.panelControl1.Controls.Add(this.lblCommission);
            this.panelControl1.Controls.Add(this.lblDiscountAmount);
            this.panelControl1.Controls.Add(this.lblDiscount);
            this.panelControl1.Controls.Add(this.pbox1);
            this.panelControl1.Controls.Add(this.lblItemNumber);
            this.panelControl1.Controls.Add(this.lblItemDescription);
            this.panelControl1.Controls.Add(this.sbDetails);
            this.panelControl1.Controls.Add(this.lblItemQuantity);
            this.panelControl1.Controls.Add(this.sbRemove);
            this.panelControl1.Controls.Add(this.lblItemPrice);
            this.panelControl1.Controls.Add(this.lblItemTotal);
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            this.panelControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl1_Paint);
            // 
            // lkReturnReason
            // 
            resources.ApplyResources(this.lkReturnReason, "lkReturnReason");
            this.lkReturnReason.Name = "lkReturnReason";
            this.lkReturnReason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkReturnReason.Properties.Buttons"))))});
            this.lkReturnReason.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkReturnReason.Properties.Columns"), resources.GetString("lkReturnReason.Properties.Columns1"), ((int)(resources.GetObject("lkReturnReason.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkReturnReason.Properties.Columns3"))), resources.GetString("lkReturnReason.Properties.Columns4"), ((bool)(resources.GetObject("lkReturnReason.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkReturnReason.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkReturnReason.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkReturnReason.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkReturnReason.Properties.Columns9"), resources.GetString("lkReturnReason.Properties.Columns10"), ((int)(resources.GetObject("lkReturnReason.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkReturnReason.Properties.Columns12"))), resources.GetString("lkReturnReason.Properties.Columns13"), ((bool)(resources.GetObject("lkReturnReason.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkReturnReason.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkReturnReason.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkReturnReason.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkReturnReason.Properties.Columns18"), resources.GetString("lkReturnReason.Properties.Columns19"), ((int)(resources.GetObject("lkReturnReason.Properties.Columns20"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkReturnReason.Properties.Columns21"))), resources.GetString("lkReturnReason.Properties.Columns22"), ((bool)(resources.GetObject("lkReturnReason.Properties.Columns23"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkReturnReason.Properties.Columns24"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkReturnReason.Properties.Columns25"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkReturnReason.Properties.Columns26")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkReturnReason.Properties.Columns27"), resources.GetString("lkReturnReason.Properties.Columns28"), ((int)(resources.GetObject("lkReturnReason.Properties.Columns29"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkReturnReason.Properties.Columns30"))), resources.GetString("lkReturnReason.Properties.Columns31"), ((bool)(resources.GetObject("lkReturnReason.Properties.Columns32"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkReturnReason.Properties.Columns33"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkReturnReason.Properties.Columns34"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkReturnReason.Properties.Columns35")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkReturnReason.Properties.Columns36"), resources.GetString("lkReturnReason.Properties.Columns37"), ((int)(resources.GetObject("lkReturnReason.Properties.Columns38"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkReturnReason.Properties.Columns39"))), resources.GetString("lkReturnReason.Properties.Columns40"), ((bool)(resources.GetObject("lkReturnReason.Properties.Columns41"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkReturnReason.Properties.Columns42"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkReturnReason.Properties.Columns43"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkReturnReason.Properties.Columns44"))))});
            this.lkReturnReason.Properties.DataSource = this.xpReturnTypes;
            this.lkReturnReason.Properties.DisplayMember = "Description";
            this.lkReturnReason.Properties.NullText = resources.GetString("lkReturnReason.Properties.NullText");
            this.lkReturnReason.Properties.ValueMember = "id";
            this.lkReturnReason.EditValueChanged += new System.EventHandler(this.lkReturnReason_EditValueChanged);
            // 
            // xpReturnTypes
            // 
            this.xpReturnTypes.BindingBehavior = DevExpress.Xpo.CollectionBindingBehavior.AllowNone;
            this.xpReturnTypes.ObjectType = typeof(Galtefen.JSMS.Business.Model.ReturnType);
            this.xpReturnTypes.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[SortOrder]", DevExpress.Xpo.DB.SortingDirection.Ascending)});
            this.xpReturnTypes.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpReturnTypes_ResolveSession);
            // 
            // lbReturnReason
            // 
            resources.ApplyResources(this.lbReturnReason, "lbReturnReason");
            this.lbReturnReason.Name = "lbReturnReason";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Appearance.Font")));
            this.lblInfo.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblInfo.Appearance.Options.UseFont = true;
            this.lblInfo.Appearance.Options.UseForeColor = true;
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            // 
            // lblGiftCardInfo
            // 
            resources.ApplyResources(this.lblGiftCardInfo, "lblGiftCardInfo");
            this.lblGiftCardInfo.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGiftCardInfo.Appearance.Options.UseForeColor = true;
            this.lblGiftCardInfo.AutoEllipsis = true;
            this.lblGiftCardInfo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblGiftCardInfo.Name = "lblGiftCardInfo";
            // 
            // leOptions
            // 
            resources.ApplyResources(this.leOptions, "leOptions");
            this.leOptions.Name = "leOptions";
            this.leOptions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leOptions.Properties.Buttons"))))});
            this.leOptions.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leOptions.Properties.Columns"), resources.GetString("leOptions.Properties.Columns1"))});
            this.leOptions.Properties.DataSource = this.xpCollection1;
            this.leOptions.Properties.DisplayMember = "groupValue";
            this.leOptions.Properties.NullText = resources.GetString("leOptions.Properties.NullText");
            this.leOptions.Properties.ValueMember = "This";
            this.leOptions.EditValueChanged += new System.EventHandler(this.leOptions_EditValueChanged);
            // 
            // xpCollection1
            // 
            this.xpCollection1.ObjectType = typeof(Galtefen.JSMS.Business.Model.Product);
            // 
            // lblOptionName
            // 
            resources.ApplyResources(this.lblOptionName, "lblOptionName");
            this.lblOptionName.Name = "lblOptionName";
            this.lblOptionName.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            // 
            // llSerialNumber
            // 
            resources.ApplyResources(this.llSerialNumber, "llSerialNumber");
            this.llSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.llSerialNumber.Name = "llSerialNumber";
            this.llSerialNumber.TabStop = true;
            this.llSerialNumber.Click += new System.EventHandler(this.llSerialNumber_Click);
            // 
            // lblCommission
            // 
            resources.ApplyResources(this.lblCommission, "lblCommission");
            this.lblCommission.Appearance.Options.UseTextOptions = true;
            this.lblCommission.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCommission.Name = "lblCommission";
            // 
            // lblDiscountAmount
            // 
            resources.ApplyResources(this.lblDiscountAmount, "lblDiscountAmount");
            this.lblDiscountAmount.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDiscountAmount.Appearance.Options.UseForeColor = true;
            this.lblDiscountAmount.AutoEllipsis = true;
            this.lblDiscountAmount.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblDiscountAmount.Name = "lblDiscountAmount";
            this.lblDiscountAmount.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            // 
            // lblDiscount
            // 
            resources.ApplyResources(this.lblDiscount, "lblDiscount");
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            // 
            // pbox1
            // 
            resources.ApplyResources(this.pbox1, "pbox1");
            this.pbox1.Name = "pbox1";
            this.pbox1.TabStop = false;
            // 
            // productBindingSource
            // 
            this.productBindingSource.DataSource = typeof(Galtefen.JSMS.Business.Model.Product);
            // 
            // InvoiceLineItem
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("InvoiceLineItem.Appearance.BackColor2")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseImage = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.DoubleBuffered = true;
            this.Name = "InvoiceLineItem";
            this.Click += new System.EventHandler(this.InvoiceLineItem_Click);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkReturnReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpReturnTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblItemNumber;
        private DevExpress.XtraEditors.LabelControl lblItemDescription;
        private DevExpress.XtraEditors.LabelControl lblItemQuantity;
        private DevExpress.XtraEditors.LabelControl lblItemPrice;
        private DevExpress.XtraEditors.LabelControl lblItemTotal;
        private DevExpress.XtraEditors.SimpleButton sbRemove;
        private DevExpress.XtraEditors.SimpleButton sbDetails;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.PictureBox pbox1;
        private DevExpress.XtraEditors.LabelControl lblDiscount;
        private DevExpress.XtraEditors.LabelControl lblDiscountAmount;
        private DevExpress.XtraEditors.LabelControl lblCommission;
        private System.Windows.Forms.LinkLabel llSerialNumber;
        private DevExpress.XtraEditors.LabelControl lblLocation;
        private DevExpress.XtraEditors.LookUpEdit leOptions;
        private DevExpress.XtraEditors.LabelControl lblOptionName;
        private System.Windows.Forms.BindingSource productBindingSource;
        private DevExpress.Xpo.XPCollection xpCollection1;
        private DevExpress.XtraEditors.LabelControl lblGiftCardInfo;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.LookUpEdit lkReturnReason;
        private DevExpress.XtraEditors.LabelControl lbReturnReason;
        private DevExpress.Xpo.XPCollection xpReturnTypes;
    }
}
