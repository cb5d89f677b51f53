namespace Galtefen.JSMS.Application.Inventory.ProductAttributes
{
    partial class ProductAttributeDetails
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

        private static DevExpress.XtraEditors.SimpleButton Button(string name, string text, int x, int y, System.EventHandler click)
        {
            var button = new DevExpress.XtraEditors.SimpleButton { Name = name, Text = text, Location = new System.Drawing.Point(x, y), Size = new System.Drawing.Size(100, 26) };
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl { Name = "pnlTop", Dock = System.Windows.Forms.DockStyle.Top, Height = 76 };
            this.lblName = new DevExpress.XtraEditors.LabelControl { Name = "lblName", Text = "Name", Location = new System.Drawing.Point(8, 12) };
            this.txtName = new DevExpress.XtraEditors.TextEdit { Name = "txtName", Location = new System.Drawing.Point(70, 8), Size = new System.Drawing.Size(250, 24) };
            this.btnAddOption = Button("btnAddOption", "Add Option", 8, 42, this.btnAddOption_Click);
            this.btnRemoveOption = Button("btnRemoveOption", "Remove Option", 114, 42, this.btnRemoveOption_Click);
            this.btnSave = Button("btnSave", "Save", 330, 7, this.btnSave_Click);
            this.btnCancel = Button("btnCancel", "Cancel", 330, 42, this.btnCancel_Click);
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.txtName, this.btnAddOption, this.btnRemoveOption, this.btnSave, this.btnCancel });

            this.gcOptions = new DevExpress.XtraGrid.GridControl { Name = "gcOptions", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvOptions = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvOptions" };
            this.gcOptions.MainView = this.gvOptions;
            this.gvOptions.GridControl = this.gcOptions;
            this.gvOptions.OptionsView.ShowGroupPanel = false;
            this.gvOptions.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Name = "colName", FieldName = "Name", Caption = "Option", Width = 300, Visible = true });

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(450, 380);
            this.Controls.Add(this.gcOptions);
            this.Controls.Add(this.pnlTop);
            this.Name = "ProductAttributeDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product Attribute";
            this.Load += new System.EventHandler(this.ProductAttributeDetails_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.SimpleButton btnAddOption;
        private DevExpress.XtraEditors.SimpleButton btnRemoveOption;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.GridControl gcOptions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOptions;
    }
}
