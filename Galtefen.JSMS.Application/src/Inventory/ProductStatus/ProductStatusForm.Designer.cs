namespace Galtefen.JSMS.Application.Inventory.ProductStatus
{
    partial class ProductStatusForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static DevExpress.XtraEditors.SimpleButton Button(string name, string text, int y, System.EventHandler click)
        {
            var button = new DevExpress.XtraEditors.SimpleButton { Name = name, Text = text, Location = new System.Drawing.Point(20, y), Size = new System.Drawing.Size(260, 32) };
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnBatchInactivate = Button("btnBatchInactivate", "Batch Inactivate Products", 20, this.btnBatchInactivate_Click);
            this.btnCloudSync = Button("btnCloudSync", "Sync Products From Cloud", 62, this.btnCloudSync_Click);
            this.btnExternalItemNumbers = Button("btnExternalItemNumbers", "Import External Item Numbers", 104, this.btnExternalItemNumbers_Click);
            this.btnClose = Button("btnClose", "Close", 160, this.btnClose_Click);
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(300, 212);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnBatchInactivate, this.btnCloudSync, this.btnExternalItemNumbers, this.btnClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductStatusForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product Status";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnBatchInactivate;
        private DevExpress.XtraEditors.SimpleButton btnCloudSync;
        private DevExpress.XtraEditors.SimpleButton btnExternalItemNumbers;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
