namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    partial class InvoiceLineItemDetailView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceLineItemDetailView));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtItemId = new DevExpress.XtraEditors.TextEdit();
            this.txtItemDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtListPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtTotal = new DevExpress.XtraEditors.TextEdit();
            this.lblAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            this.edtPercent = new DevExpress.XtraEditors.SpinEdit();
            this.lblDiscount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.seQTY = new DevExpress.XtraEditors.SpinEdit();
            this.pbox1 = new System.Windows.Forms.PictureBox();
            this.edtAmount = new DevExpress.XtraEditors.TextEdit();
            this.gcCommission = new DevExpress.XtraGrid.GridControl();
            this.gvCommission = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colPercentage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.memoComments = new DevExpress.XtraEditors.MemoExEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.sbUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gcInventoryDetail = new DevExpress.XtraEditors.GroupControl();
            this.lbSetLocation = new DevExpress.XtraEditors.LabelControl();
            this.lkLocation = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seQTY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCommission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCommission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryDetail)).BeginInit();
            this.gcInventoryDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtItemId
            // 
            resources.ApplyResources(this.txtItemId, "txtItemId");
            this.txtItemId.Name = "txtItemId";
            this.txtItemId.Properties.ReadOnly = true;
            // 
            // txtItemDescription
            // 
            resources.ApplyResources(this.txtItemDescription, "txtItemDescription");
            this.txtItemDescription.Name = "txtItemDescription";
            this.txtItemDescription.Properties.ReadOnly = true;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txtListPrice
            // 
            resources.ApplyResources(this.txtListPrice, "txtListPrice");
            this.txtListPrice.Name = "txtListPrice";
            this.txtListPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.txtListPrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtListPrice.Properties.Mask.EditMask = resources.GetString("txtListPrice.Properties.Mask.EditMask");
            this.txtListPrice.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtListPrice.Properties.Mask.MaskType")));
            this.txtListPrice.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtListPrice.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtListPrice.Properties.ReadOnly = true;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // txtPrice
            // 
            resources.ApplyResources(this.txtPrice, "txtPrice");
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrice.Properties.Mask.EditMask = resources.GetString("txtPrice.Properties.Mask.EditMask");
            this.txtPrice.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPrice.Properties.Mask.MaskType")));
            this.txtPrice.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPrice.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPrice.Properties.ReadOnly = true;
            this.txtPrice.EditValueChanged += new System.EventHandler(this.textEdit5_EditValueChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // txtTotal
            // 
            resources.ApplyResources(this.txtTotal, "txtTotal");
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotal.Properties.Mask.EditMask = resources.GetString("txtTotal.Properties.Mask.EditMask");
            this.txtTotal.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtTotal.Properties.Mask.MaskType")));
            this.txtTotal.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtTotal.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtTotal.Properties.ReadOnly = true;
            // 
            // lblAmount
            // 
            resources.ApplyResources(this.lblAmount, "lblAmount");
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Click += new System.EventHandler(this.lblAmount_Click);
            // 
            // lblPercent
            // 
            resources.ApplyResources(this.lblPercent, "lblPercent");
            this.lblPercent.Name = "lblPercent";
            // 
            // edtPercent
            // 
            resources.ApplyResources(this.edtPercent, "edtPercent");
            this.edtPercent.Name = "edtPercent";
            this.edtPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPercent.Properties.DisplayFormat.FormatString = "p2";
            this.edtPercent.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtPercent.Properties.EditFormat.FormatString = "p2";
            this.edtPercent.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtPercent.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.edtPercent.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.edtPercent.Properties.Mask.EditMask = resources.GetString("edtPercent.Properties.Mask.EditMask");
            this.edtPercent.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.edtPercent.EditValueChanged += new System.EventHandler(this.edtPercent_EditValueChanged);
            this.edtPercent.Validating += new System.ComponentModel.CancelEventHandler(this.edtPercent_Validating);
            // 
            // lblDiscount
            // 
            this.lblDiscount.LineVisible = true;
            resources.ApplyResources(this.lblDiscount, "lblDiscount");
            this.lblDiscount.Name = "lblDiscount";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // seQTY
            // 
            resources.ApplyResources(this.seQTY, "seQTY");
            this.seQTY.Name = "seQTY";
            this.seQTY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seQTY.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.seQTY.Validating += new System.ComponentModel.CancelEventHandler(this.seQTY_Validating);
            // 
            // pbox1
            // 
            resources.ApplyResources(this.pbox1, "pbox1");
            this.pbox1.Name = "pbox1";
            this.pbox1.TabStop = false;
            // 
            // edtAmount
            // 
            resources.ApplyResources(this.edtAmount, "edtAmount");
            this.edtAmount.Name = "edtAmount";
            this.edtAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.edtAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edtAmount.Properties.DisplayFormat.FormatString = "c2";
            this.edtAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtAmount.Properties.Mask.EditMask = resources.GetString("edtAmount.Properties.Mask.EditMask");
            this.edtAmount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtAmount.Properties.Mask.MaskType")));
            this.edtAmount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtAmount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtAmount.EditValueChanged += new System.EventHandler(this.edtAmount_EditValueChanged);
            this.edtAmount.Validating += new System.ComponentModel.CancelEventHandler(this.edtAmount_Validating);
            // 
            // gcCommission
            // 
            resources.ApplyResources(this.gcCommission, "gcCommission");
            this.gcCommission.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.gcCommission.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcCommission.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.gcCommission.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcCommission.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.gcCommission.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcCommission.EmbeddedNavigator.Buttons.First.Enabled = false;
            this.gcCommission.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcCommission.EmbeddedNavigator.Buttons.Last.Enabled = false;
            this.gcCommission.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcCommission.EmbeddedNavigator.Buttons.Next.Enabled = false;
            this.gcCommission.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcCommission.EmbeddedNavigator.Buttons.NextPage.Enabled = false;
            this.gcCommission.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcCommission.EmbeddedNavigator.Buttons.Prev.Enabled = false;
            this.gcCommission.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcCommission.EmbeddedNavigator.Buttons.PrevPage.Enabled = false;
            this.gcCommission.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcCommission.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcCommission.EmbeddedNavigator.TextLocation")));
            this.gcCommission.MainView = this.gvCommission;
            this.gcCommission.Name = "gcCommission";
            this.gcCommission.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemSpinEdit1});
            this.gcCommission.UseEmbeddedNavigator = true;
            this.gcCommission.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCommission});
            // 
            // gvCommission
            // 
            this.gvCommission.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUser,
            this.colPercentage});
            this.gvCommission.GridControl = this.gcCommission;
            this.gvCommission.Name = "gvCommission";
            this.gvCommission.OptionsView.ShowGroupPanel = false;
            this.gvCommission.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvCommission_InitNewRow);
            // 
            // colUser
            // 
            resources.ApplyResources(this.colUser, "colUser");
            this.colUser.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colUser.FieldName = "commissionUser!";
            this.colUser.Name = "colUser";
            // 
            // repositoryItemLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit1.Columns3"))), resources.GetString("repositoryItemLookUpEdit1.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit1.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit1.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit1.Columns8"))))});
            this.repositoryItemLookUpEdit1.DisplayMember = "UserName";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "This";
            // 
            // colPercentage
            // 
            resources.ApplyResources(this.colPercentage, "colPercentage");
            this.colPercentage.ColumnEdit = this.repositoryItemSpinEdit1;
            this.colPercentage.FieldName = "percentage";
            this.colPercentage.Name = "colPercentage";
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
            this.repositoryItemSpinEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gcCommission);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            this.groupControl2.CaptionImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Treasure_16;
            this.groupControl2.Controls.Add(this.memoComments);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.imageComboBoxEdit1);
            this.groupControl2.Controls.Add(this.pbox1);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.edtAmount);
            this.groupControl2.Controls.Add(this.lblAmount);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.lblDiscount);
            this.groupControl2.Controls.Add(this.txtItemId);
            this.groupControl2.Controls.Add(this.lblPercent);
            this.groupControl2.Controls.Add(this.txtItemDescription);
            this.groupControl2.Controls.Add(this.edtPercent);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.seQTY);
            this.groupControl2.Controls.Add(this.txtListPrice);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.txtTotal);
            this.groupControl2.Controls.Add(this.txtPrice);
            this.groupControl2.Controls.Add(this.labelControl7);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // memoComments
            // 
            resources.ApplyResources(this.memoComments, "memoComments");
            this.memoComments.Name = "memoComments";
            this.memoComments.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("memoComments.Properties.Buttons"))))});
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // imageComboBoxEdit1
            // 
            resources.ApplyResources(this.imageComboBoxEdit1, "imageComboBoxEdit1");
            this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
            this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit1.Properties.Buttons"))))});
            this.imageComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit1.Properties.Items"), resources.GetObject("imageComboBoxEdit1.Properties.Items1"), ((int)(resources.GetObject("imageComboBoxEdit1.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit1.Properties.Items3"), resources.GetObject("imageComboBoxEdit1.Properties.Items4"), ((int)(resources.GetObject("imageComboBoxEdit1.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit1.Properties.Items6"), resources.GetObject("imageComboBoxEdit1.Properties.Items7"), ((int)(resources.GetObject("imageComboBoxEdit1.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit1.Properties.Items9"), resources.GetObject("imageComboBoxEdit1.Properties.Items10"), ((int)(resources.GetObject("imageComboBoxEdit1.Properties.Items11"))))});
            this.imageComboBoxEdit1.Properties.SmallImages = this.imageList1;
            this.imageComboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit1_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Project12.ico");
            this.imageList1.Images.SetKeyName(1, "Cancel.ico");
            this.imageList1.Images.SetKeyName(2, "Percent.ico");
            // 
            // sbUpdate
            // 
            resources.ApplyResources(this.sbUpdate, "sbUpdate");
            this.sbUpdate.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_16;
            this.sbUpdate.Name = "sbUpdate";
            this.sbUpdate.Click += new System.EventHandler(this.sbUpdate_Click);
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.CausesValidation = false;
            this.sbCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cancel_12;
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // gcInventoryDetail
            // 
            this.gcInventoryDetail.Controls.Add(this.lbSetLocation);
            this.gcInventoryDetail.Controls.Add(this.lkLocation);
            resources.ApplyResources(this.gcInventoryDetail, "gcInventoryDetail");
            this.gcInventoryDetail.Name = "gcInventoryDetail";
            // 
            // lbSetLocation
            // 
            resources.ApplyResources(this.lbSetLocation, "lbSetLocation");
            this.lbSetLocation.Name = "lbSetLocation";
            // 
            // lkLocation
            // 
            resources.ApplyResources(this.lkLocation, "lkLocation");
            this.lkLocation.Name = "lkLocation";
            this.lkLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkLocation.Properties.Buttons"))))});
            this.lkLocation.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns"), resources.GetString("lkLocation.Properties.Columns1")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns2"), resources.GetString("lkLocation.Properties.Columns3"), ((int)(resources.GetObject("lkLocation.Properties.Columns4"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns5"))), resources.GetString("lkLocation.Properties.Columns6"), ((bool)(resources.GetObject("lkLocation.Properties.Columns7"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns8"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns9"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns10"))))});
            this.lkLocation.Properties.DisplayMember = "description";
            this.lkLocation.Properties.NullText = resources.GetString("lkLocation.Properties.NullText");
            this.lkLocation.Properties.ValueMember = "id";
            // 
            // InvoiceLineItemDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcInventoryDetail);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.sbUpdate);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "InvoiceLineItemDetailView";
            this.Load += new System.EventHandler(this.InvoiceLineItemDetailView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtItemId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seQTY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCommission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCommission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryDetail)).EndInit();
            this.gcInventoryDetail.ResumeLayout(false);
            this.gcInventoryDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocation.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtItemId;
        private DevExpress.XtraEditors.TextEdit txtItemDescription;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtListPrice;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtPrice;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtTotal;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit seQTY;
        private DevExpress.XtraEditors.LabelControl lblAmount;
        private DevExpress.XtraEditors.LabelControl lblPercent;
        private DevExpress.XtraEditors.SpinEdit edtPercent;
        private DevExpress.XtraEditors.LabelControl lblDiscount;
        private System.Windows.Forms.PictureBox pbox1;
        private DevExpress.XtraEditors.TextEdit edtAmount;
        private DevExpress.XtraGrid.GridControl gcCommission;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCommission;
        private DevExpress.XtraGrid.Columns.GridColumn colUser;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colPercentage;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton sbUpdate;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.GroupControl gcInventoryDetail;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.MemoExEdit memoComments;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit lkLocation;
        private DevExpress.XtraEditors.LabelControl lbSetLocation;
    }
}
