namespace Galtefen.JSMS.Application.Inventory.InventoryAnalysis
{
    partial class InventoryAnalysis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryAnalysis));
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.xpCollection1 = new DevExpress.Xpo.XPCollection(this.components);
            this.fieldproductstyleNumber = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldproductLocationdescription = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldqtyOnHand1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField1 = new DevExpress.XtraPivotGrid.PivotGridField();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // pivotGridControl1
            // 
            resources.ApplyResources(this.pivotGridControl1, "pivotGridControl1");
            this.pivotGridControl1.DataSource = this.xpCollection1;
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldproductstyleNumber,
            this.fieldproductLocationdescription,
            this.fieldqtyOnHand1,
            this.pivotGridField1});
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Click += new System.EventHandler(this.PivotGridControl1_Click);
            // 
            // xpCollection1
            // 
            this.xpCollection1.CriteriaString = "[qtyOnHand] <> 0";
            this.xpCollection1.LoadingEnabled = false;
            this.xpCollection1.ObjectType = typeof(Galtefen.JSMS.Business.Model.CurrentProductInventory);
            // 
            // fieldproductstyleNumber
            // 
            this.fieldproductstyleNumber.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldproductstyleNumber.AreaIndex = 0;
            resources.ApplyResources(this.fieldproductstyleNumber, "fieldproductstyleNumber");
            this.fieldproductstyleNumber.FieldName = "product.styleNumber";
            this.fieldproductstyleNumber.Name = "fieldproductstyleNumber";
            // 
            // fieldproductLocationdescription
            // 
            this.fieldproductLocationdescription.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldproductLocationdescription.AreaIndex = 0;
            resources.ApplyResources(this.fieldproductLocationdescription, "fieldproductLocationdescription");
            this.fieldproductLocationdescription.FieldName = "productLocation.description";
            this.fieldproductLocationdescription.Name = "fieldproductLocationdescription";
            // 
            // fieldqtyOnHand1
            // 
            this.fieldqtyOnHand1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldqtyOnHand1.AreaIndex = 0;
            resources.ApplyResources(this.fieldqtyOnHand1, "fieldqtyOnHand1");
            this.fieldqtyOnHand1.FieldName = "qtyOnHand";
            this.fieldqtyOnHand1.Name = "fieldqtyOnHand1";
            // 
            // pivotGridField1
            // 
            this.pivotGridField1.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridField1.AreaIndex = 1;
            resources.ApplyResources(this.pivotGridField1, "pivotGridField1");
            this.pivotGridField1.FieldName = "product.vendor.name";
            this.pivotGridField1.Name = "pivotGridField1";
            // 
            // InventoryAnalysis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pivotGridControl1);
            this.Name = "InventoryAnalysis";
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.Xpo.XPCollection xpCollection1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldproductstyleNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldproductLocationdescription;
        private DevExpress.XtraPivotGrid.PivotGridField fieldqtyOnHand1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
    }
}
