namespace Galtefen.JSMS.Application.TabControls.ECom
{
    partial class EcomClickAndCollectOrderDetailView
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblOrder;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colStyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyOrdered;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colFulfillmentType;
        private DevExpress.XtraGrid.Columns.GridColumn colPickedFrom;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riFulfillmentType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riPickedFrom;
        private DevExpress.XtraEditors.PictureEdit peProduct;
        private DevExpress.XtraEditors.LabelControl lblProduct;
        private DevExpress.XtraEditors.LabelControl lblReservedLocation;
        private DevExpress.XtraEditors.LookUpEdit leReservedLocation;
        private DevExpress.XtraEditors.SimpleButton sbBeginProcessing;
        private DevExpress.XtraEditors.SimpleButton sbReadyForPickup;
        private DevExpress.XtraEditors.SimpleButton sbPickedUp;
        private DevExpress.XtraEditors.SimpleButton sbCancelOrder;
        private DevExpress.XtraEditors.SimpleButton sbReceipt;
        private DevExpress.XtraEditors.SimpleButton sbSave;
        private DevExpress.XtraEditors.SimpleButton sbClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblOrder = new DevExpress.XtraEditors.LabelControl();
            this.gcDetails = new DevExpress.XtraGrid.GridControl();
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtyOrdered = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFulfillmentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPickedFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFulfillmentType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.riPickedFrom = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.peProduct = new DevExpress.XtraEditors.PictureEdit();
            this.lblProduct = new DevExpress.XtraEditors.LabelControl();
            this.lblReservedLocation = new DevExpress.XtraEditors.LabelControl();
            this.leReservedLocation = new DevExpress.XtraEditors.LookUpEdit();
            this.sbBeginProcessing = new DevExpress.XtraEditors.SimpleButton();
            this.sbReadyForPickup = new DevExpress.XtraEditors.SimpleButton();
            this.sbPickedUp = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancelOrder = new DevExpress.XtraEditors.SimpleButton();
            this.sbReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.sbClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblOrder.Location = new System.Drawing.Point(12, 12);
            this.lblOrder.Name = "lblOrder";
            // 
            // gcDetails
            // 
            this.gcDetails.Location = new System.Drawing.Point(12, 36);
            this.gcDetails.Name = "gcDetails";
            this.gcDetails.Size = new System.Drawing.Size(620, 300);
            this.gcDetails.MainView = this.gvDetails;
            this.gcDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.riFulfillmentType, this.riPickedFrom });
            this.gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStyleNumber, this.colTitle, this.colQtyOrdered, this.colUnitPrice, this.colTotal, this.colFulfillmentType, this.colPickedFrom});
            this.gvDetails.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDetails_FocusedRowChanged);
            this.gvDetails.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvDetails_ValidateRow);
            this.colStyleNumber.Caption = "Style";
            this.colStyleNumber.FieldName = "StyleNumber";
            this.colStyleNumber.OptionsColumn.AllowEdit = false;
            this.colStyleNumber.Visible = true;
            this.colTitle.Caption = "Title";
            this.colTitle.FieldName = "Title";
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.colTitle.Visible = true;
            this.colQtyOrdered.Caption = "Qty";
            this.colQtyOrdered.FieldName = "QtyOrdered";
            this.colQtyOrdered.OptionsColumn.AllowEdit = false;
            this.colQtyOrdered.Visible = true;
            this.colUnitPrice.Caption = "Price";
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.OptionsColumn.AllowEdit = false;
            this.colUnitPrice.Visible = true;
            this.colTotal.Caption = "Total";
            this.colTotal.FieldName = "Total";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.Visible = true;
            this.colFulfillmentType.Caption = "Fulfillment";
            this.colFulfillmentType.FieldName = "FulfillmentType";
            this.colFulfillmentType.ColumnEdit = this.riFulfillmentType;
            this.colFulfillmentType.Visible = true;
            this.colPickedFrom.Caption = "Picked From";
            this.colPickedFrom.FieldName = "PickedFromLocationId";
            this.colPickedFrom.ColumnEdit = this.riPickedFrom;
            this.colPickedFrom.Visible = true;
            this.riFulfillmentType.DisplayMember = "Description";
            this.riFulfillmentType.ValueMember = "Key";
            this.riPickedFrom.DisplayMember = "Name";
            this.riPickedFrom.ValueMember = "LocationId";
            // 
            // product and steps
            // 
            this.peProduct.Location = new System.Drawing.Point(640, 36);
            this.peProduct.Name = "peProduct";
            this.peProduct.Size = new System.Drawing.Size(160, 160);
            this.lblProduct.Location = new System.Drawing.Point(640, 202);
            this.lblProduct.Name = "lblProduct";
            this.lblReservedLocation.Location = new System.Drawing.Point(640, 240);
            this.lblReservedLocation.Name = "lblReservedLocation";
            this.lblReservedLocation.Text = "Reserved Location";
            this.leReservedLocation.Location = new System.Drawing.Point(640, 258);
            this.leReservedLocation.Name = "leReservedLocation";
            this.leReservedLocation.Size = new System.Drawing.Size(160, 20);
            this.leReservedLocation.Properties.DisplayMember = "Name";
            this.leReservedLocation.Properties.ValueMember = "LocationId";
            this.leReservedLocation.EditValueChanged += new System.EventHandler(this.leReservedLocation_EditValueChanged);
            this.sbBeginProcessing.Location = new System.Drawing.Point(12, 346);
            this.sbBeginProcessing.Size = new System.Drawing.Size(120, 23);
            this.sbBeginProcessing.Name = "sbBeginProcessing";
            this.sbBeginProcessing.Text = "Begin Processing";
            this.sbBeginProcessing.Click += new System.EventHandler(this.sbBeginProcessing_Click);
            this.sbReadyForPickup.Location = new System.Drawing.Point(138, 346);
            this.sbReadyForPickup.Size = new System.Drawing.Size(120, 23);
            this.sbReadyForPickup.Name = "sbReadyForPickup";
            this.sbReadyForPickup.Text = "Ready For Pickup";
            this.sbReadyForPickup.Click += new System.EventHandler(this.sbReadyForPickup_Click);
            this.sbPickedUp.Location = new System.Drawing.Point(264, 346);
            this.sbPickedUp.Size = new System.Drawing.Size(100, 23);
            this.sbPickedUp.Name = "sbPickedUp";
            this.sbPickedUp.Text = "Picked Up";
            this.sbPickedUp.Click += new System.EventHandler(this.sbPickedUp_Click);
            this.sbCancelOrder.Location = new System.Drawing.Point(370, 346);
            this.sbCancelOrder.Size = new System.Drawing.Size(100, 23);
            this.sbCancelOrder.Name = "sbCancelOrder";
            this.sbCancelOrder.Text = "Cancel Order";
            this.sbCancelOrder.Click += new System.EventHandler(this.sbCancelOrder_Click);
            this.sbReceipt.Location = new System.Drawing.Point(476, 346);
            this.sbReceipt.Size = new System.Drawing.Size(80, 23);
            this.sbReceipt.Name = "sbReceipt";
            this.sbReceipt.Text = "Receipt";
            this.sbReceipt.Click += new System.EventHandler(this.sbReceipt_Click);
            this.sbSave.Location = new System.Drawing.Point(640, 346);
            this.sbSave.Size = new System.Drawing.Size(75, 23);
            this.sbSave.Name = "sbSave";
            this.sbSave.Text = "Save";
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            this.sbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbClose.Location = new System.Drawing.Point(725, 346);
            this.sbClose.Size = new System.Drawing.Size(75, 23);
            this.sbClose.Name = "sbClose";
            this.sbClose.Text = "Close";
            this.CancelButton = this.sbClose;
            this.ClientSize = new System.Drawing.Size(812, 381);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblOrder, this.gcDetails, this.peProduct, this.lblProduct, this.lblReservedLocation, this.leReservedLocation, this.sbBeginProcessing, this.sbReadyForPickup,
            this.sbPickedUp, this.sbCancelOrder, this.sbReceipt, this.sbSave, this.sbClose});
            this.Name = "EcomClickAndCollectOrderDetailView";
            this.Text = "Order";
            this.ResumeLayout(false);
        }
    }
}
