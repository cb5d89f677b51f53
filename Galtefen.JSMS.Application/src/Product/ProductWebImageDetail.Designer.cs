namespace Galtefen.JSMS.Application.Product
{
    partial class ProductWebImageDetail
    {
        private DevExpress.XtraEditors.PictureEdit peImage;
        private DevExpress.XtraEditors.LabelControl lblImageNumber;
        private DevExpress.XtraEditors.SpinEdit seImageNumber;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        private void InitializeComponent()
        {
            this.peImage = new DevExpress.XtraEditors.PictureEdit();
            this.lblImageNumber = new DevExpress.XtraEditors.LabelControl();
            this.seImageNumber = new DevExpress.XtraEditors.SpinEdit();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.peImage.Location = new System.Drawing.Point(12, 12);
            this.peImage.Name = "peImage";
            this.peImage.Properties.ReadOnly = true;
            this.peImage.Size = new System.Drawing.Size(300, 300);
            this.btnLoad.Location = new System.Drawing.Point(12, 320);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(90, 24);
            this.btnLoad.Text = "Load Image...";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.lblImageNumber.Location = new System.Drawing.Point(120, 325);
            this.lblImageNumber.Name = "lblImageNumber";
            this.lblImageNumber.Text = "Image Number";
            this.seImageNumber.Location = new System.Drawing.Point(212, 322);
            this.seImageNumber.Name = "seImageNumber";
            this.seImageNumber.Properties.IsFloatValue = false;
            this.seImageNumber.Size = new System.Drawing.Size(100, 20);
            this.btnOk.Location = new System.Drawing.Point(156, 356);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.Text = "Cancel";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 392);
            this.Controls.Add(this.peImage);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.lblImageNumber);
            this.Controls.Add(this.seImageNumber);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductWebImageDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Web Image";
            this.ResumeLayout(false);
        }
    }
}
