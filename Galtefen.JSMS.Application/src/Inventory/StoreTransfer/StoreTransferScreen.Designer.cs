namespace Galtefen.JSMS.Application.Inventory.StoreTransfer
{
    partial class StoreTransferScreen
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoreTransferScreen));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode7 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode8 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode9 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode10 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode11 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode12 = new DevExpress.XtraGrid.GridLevelNode();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lyMain = new System.Windows.Forms.TableLayoutPanel();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gcSent = new DevExpress.XtraGrid.GridControl();
            this.xpRO = new DevExpress.Xpo.XPCollection(this.components);
            this.gvROs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colroNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDestination = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colitems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransferStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAddDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteDetail = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gcROs = new DevExpress.XtraGrid.GridControl();
            this.xpRO2 = new DevExpress.Xpo.XPCollection(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colroNumberReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubmittedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colrefStoreInternationalId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransferStatus2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcrCreated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSentItems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDownloadRO = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.lyMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpRO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvROs)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcROs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpRO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // lyMain
            // 
            resources.ApplyResources(this.lyMain, "lyMain");
            this.lyMain.Controls.Add(this.xtraTabControl1, 0, 0);
            this.lyMain.Name = "lyMain";
            this.lyMain.SetColumnSpan(this.xtraTabControl1, 2);
            this.lyMain.SetRowSpan(this.xtraTabControl1, 2);
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.Click += new System.EventHandler(this.xtraTabControl1_Click);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gcSent, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAddDetail, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnDeleteDetail, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.SetColumnSpan(this.gcSent, 5);
            // 
            // gcSent
            // 
            resources.ApplyResources(this.gcSent, "gcSent");
            this.gcSent.DataSource = this.xpRO;
            this.gcSent.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcSent.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcSent.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcSent.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcSent.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcSent.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcSent.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcSent.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcSent.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcSent.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcSent.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcSent.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcSent.EmbeddedNavigator.TextLocation")));
            gridLevelNode1.RelationName = "createdBy";
            gridLevelNode2.RelationName = "po";
            gridLevelNode3.RelationName = "location";
            gridLevelNode4.RelationName = "vendor";
            gridLevelNode5.RelationName = "receivedOrderDetails";
            gridLevelNode6.RelationName = "inventoryLogs";
            this.gcSent.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3,
            gridLevelNode4,
            gridLevelNode5,
            gridLevelNode6});
            this.gcSent.MainView = this.gvROs;
            this.gcSent.MenuManager = this.barManager1;
            this.gcSent.Name = "gcSent";
            this.gcSent.UseEmbeddedNavigator = true;
            this.gcSent.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvROs});
            this.gcSent.DoubleClick += new System.EventHandler(this.gcSent_DoubleClick);
            // 
            // xpRO
            // 
            this.xpRO.ObjectType = typeof(Galtefen.JSMS.Business.Model.ReceivedOrder);
            this.xpRO.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[id]", DevExpress.Xpo.DB.SortingDirection.Descending)});
            this.xpRO.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpPO_ResolveSession);
            // 
            // gvROs
            // 
            this.gvROs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colroNumber,
            this.colCreated,
            this.colSent,
            this.colDestination,
            this.colitems,
            this.colTotal,
            this.colTransferStatus});
            this.gvROs.GridControl = this.gcSent;
            this.gvROs.Name = "gvROs";
            this.gvROs.OptionsBehavior.Editable = false;
            this.gvROs.OptionsDetail.EnableMasterViewMode = false;
            this.gvROs.OptionsNavigation.AutoFocusNewRow = true;
            this.gvROs.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gvROs.OptionsView.ShowAutoFilterRow = true;
            this.gvROs.OptionsView.ShowFooter = true;
            this.gvROs.OptionsView.ShowGroupPanel = false;
            this.gvROs.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvROs_FocusedRowChanged);
            // 
            // colroNumber
            // 
            resources.ApplyResources(this.colroNumber, "colroNumber");
            this.colroNumber.DisplayFormat.FormatString = "c2";
            this.colroNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colroNumber.FieldName = "roNumber";
            this.colroNumber.Name = "colroNumber";
            // 
            // colCreated
            // 
            resources.ApplyResources(this.colCreated, "colCreated");
            this.colCreated.DisplayFormat.FormatString = "g";
            this.colCreated.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreated.FieldName = "createdTime";
            this.colCreated.Name = "colCreated";
            // 
            // colSent
            // 
            resources.ApplyResources(this.colSent, "colSent");
            this.colSent.DisplayFormat.FormatString = "g";
            this.colSent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSent.FieldName = "SubmittedDate";
            this.colSent.Name = "colSent";
            this.colSent.OptionsColumn.ReadOnly = true;
            // 
            // colDestination
            // 
            resources.ApplyResources(this.colDestination, "colDestination");
            this.colDestination.FieldName = "RefStoreInternationalId";
            this.colDestination.Name = "colDestination";
            // 
            // colitems
            // 
            resources.ApplyResources(this.colitems, "colitems");
            this.colitems.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colitems.FieldName = "totalQty";
            this.colitems.Name = "colitems";
            // 
            // colTotal
            // 
            resources.ApplyResources(this.colTotal, "colTotal");
            this.colTotal.DisplayFormat.FormatString = "c2";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "TotalCost";
            this.colTotal.Name = "colTotal";
            // 
            // colTransferStatus
            // 
            resources.ApplyResources(this.colTransferStatus, "colTransferStatus");
            this.colTransferStatus.FieldName = "TransferStatusText";
            this.colTransferStatus.Name = "colTransferStatus";
            // 
            // btnAddDetail
            // 
            this.btnAddDetail.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Add_24;
            resources.ApplyResources(this.btnAddDetail, "btnAddDetail");
            this.btnAddDetail.Name = "btnAddDetail";
            this.btnAddDetail.Click += new System.EventHandler(this.btnAddDetail_Click);
            // 
            // btnDeleteDetail
            // 
            this.btnDeleteDetail.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.remove_1;
            resources.ApplyResources(this.btnDeleteDetail, "btnDeleteDetail");
            this.btnDeleteDetail.Name = "btnDeleteDetail";
            this.btnDeleteDetail.Click += new System.EventHandler(this.btnDeleteDetail_Click);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.gcROs, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDownloadRO, 2, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.SetColumnSpan(this.gcROs, 4);
            // 
            // gcROs
            // 
            resources.ApplyResources(this.gcROs, "gcROs");
            this.gcROs.DataSource = this.xpRO2;
            this.gcROs.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcROs.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcROs.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcROs.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcROs.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcROs.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcROs.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcROs.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcROs.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcROs.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcROs.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcROs.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcROs.EmbeddedNavigator.TextLocation")));
            gridLevelNode7.RelationName = "createdBy";
            gridLevelNode8.RelationName = "po";
            gridLevelNode9.RelationName = "location";
            gridLevelNode10.RelationName = "vendor";
            gridLevelNode11.RelationName = "receivedOrderDetails";
            gridLevelNode12.RelationName = "inventoryLogs";
            this.gcROs.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode7,
            gridLevelNode8,
            gridLevelNode9,
            gridLevelNode10,
            gridLevelNode11,
            gridLevelNode12});
            this.gcROs.MainView = this.gridView1;
            this.gcROs.MenuManager = this.barManager1;
            this.gcROs.Name = "gcROs";
            this.gcROs.UseEmbeddedNavigator = true;
            this.gcROs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gcROs.DoubleClick += new System.EventHandler(this.gcROs_DoubleClick);
            // 
            // xpRO2
            // 
            this.xpRO2.ObjectType = typeof(Galtefen.JSMS.Business.Model.ReceivedOrder);
            this.xpRO2.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[id]", DevExpress.Xpo.DB.SortingDirection.Descending)});
            this.xpRO2.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpPO_ResolveSession);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colroNumberReceived,
            this.colSubmittedDate,
            this.colrefStoreInternationalId,
            this.coltotalQty,
            this.colTotalReceived,
            this.colTransferStatus2,
            this.gcrCreated,
            this.colSentItems,
            this.gridColumn1});
            this.gridView1.GridControl = this.gcROs;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colroNumberReceived
            // 
            resources.ApplyResources(this.colroNumberReceived, "colroNumberReceived");
            this.colroNumberReceived.FieldName = "roNumber";
            this.colroNumberReceived.Name = "colroNumberReceived";
            // 
            // colSubmittedDate
            // 
            resources.ApplyResources(this.colSubmittedDate, "colSubmittedDate");
            this.colSubmittedDate.DisplayFormat.FormatString = "g";
            this.colSubmittedDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSubmittedDate.FieldName = "SubmittedDate";
            this.colSubmittedDate.Name = "colSubmittedDate";
            // 
            // colrefStoreInternationalId
            // 
            resources.ApplyResources(this.colrefStoreInternationalId, "colrefStoreInternationalId");
            this.colrefStoreInternationalId.FieldName = "RefStoreCode";
            this.colrefStoreInternationalId.Name = "colrefStoreInternationalId";
            this.colrefStoreInternationalId.OptionsColumn.ReadOnly = true;
            // 
            // coltotalQty
            // 
            resources.ApplyResources(this.coltotalQty, "coltotalQty");
            this.coltotalQty.DisplayFormat.FormatString = "d0";
            this.coltotalQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotalQty.FieldName = "totalQty";
            this.coltotalQty.Name = "coltotalQty";
            // 
            // colTotalReceived
            // 
            resources.ApplyResources(this.colTotalReceived, "colTotalReceived");
            this.colTotalReceived.DisplayFormat.FormatString = "c2";
            this.colTotalReceived.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalReceived.FieldName = "TotalCost";
            this.colTotalReceived.Name = "colTotalReceived";
            // 
            // colTransferStatus2
            // 
            resources.ApplyResources(this.colTransferStatus2, "colTransferStatus2");
            this.colTransferStatus2.FieldName = "TransferStatusText";
            this.colTransferStatus2.Name = "colTransferStatus2";
            // 
            // gcrCreated
            // 
            resources.ApplyResources(this.gcrCreated, "gcrCreated");
            this.gcrCreated.DisplayFormat.FormatString = "g";
            this.gcrCreated.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcrCreated.FieldName = "pickedupDate";
            this.gcrCreated.Name = "gcrCreated";
            // 
            // colSentItems
            // 
            resources.ApplyResources(this.colSentItems, "colSentItems");
            this.colSentItems.DisplayFormat.FormatString = "d0";
            this.colSentItems.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSentItems.FieldName = "TotalQtyOrdered";
            this.colSentItems.Name = "colSentItems";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.DisplayFormat.FormatString = "c2";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn1.FieldName = "TotalCostOrdered";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // btnDownloadRO
            // 
            this.btnDownloadRO.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Pull_Order_24;
            resources.ApplyResources(this.btnDownloadRO, "btnDownloadRO");
            this.btnDownloadRO.Name = "btnDownloadRO";
            this.btnDownloadRO.Click += new System.EventHandler(this.btnDownloadRO_Click);
            // 
            // StoreTransferScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lyMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("StoreTransferScreen.IconOptions.Icon")));
            this.Name = "StoreTransferScreen";
            this.Load += new System.EventHandler(this.ReturnToVendorsList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.lyMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpRO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvROs)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcROs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpRO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.TableLayoutPanel lyMain;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gcSent;
        private DevExpress.XtraGrid.Views.Grid.GridView gvROs;
        private DevExpress.XtraGrid.Columns.GridColumn colroNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCreated;
        private DevExpress.XtraGrid.Columns.GridColumn colSent;
        private DevExpress.XtraGrid.Columns.GridColumn colDestination;
        private DevExpress.XtraGrid.Columns.GridColumn colitems;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferStatus;
        private DevExpress.XtraEditors.SimpleButton btnDeleteDetail;
        private DevExpress.XtraEditors.SimpleButton btnAddDetail;
        private DevExpress.Xpo.XPCollection xpRO;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraGrid.GridControl gcROs;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colroNumberReceived;
        private DevExpress.XtraGrid.Columns.GridColumn colSubmittedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colrefStoreInternationalId;
        private DevExpress.XtraGrid.Columns.GridColumn coltotalQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalReceived;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferStatus2;
        private DevExpress.XtraEditors.SimpleButton btnDownloadRO;
        private DevExpress.Xpo.XPCollection xpRO2;
        private DevExpress.XtraGrid.Columns.GridColumn gcrCreated;
        private DevExpress.XtraGrid.Columns.GridColumn colSentItems;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
