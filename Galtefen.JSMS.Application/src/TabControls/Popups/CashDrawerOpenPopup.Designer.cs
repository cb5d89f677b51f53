namespace Galtefen.JSMS.Application.TabControls.Popups
{
    partial class CashDrawerOpenPopup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashDrawerOpenPopup));
            this.sbDrawer1 = new DevExpress.XtraEditors.SimpleButton();
            this.sbDrawer2 = new DevExpress.XtraEditors.SimpleButton();
            this.sbDrawer3 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // sbDrawer1
            // 
            resources.ApplyResources(this.sbDrawer1, "sbDrawer1");
            this.sbDrawer1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbDrawer1.ImageOptions.Image")));
            this.sbDrawer1.Name = "sbDrawer1";
            this.sbDrawer1.Click += new System.EventHandler(this.sbDrawer1_Click);
            // 
            // sbDrawer2
            // 
            resources.ApplyResources(this.sbDrawer2, "sbDrawer2");
            this.sbDrawer2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbDrawer2.ImageOptions.Image")));
            this.sbDrawer2.Name = "sbDrawer2";
            this.sbDrawer2.Click += new System.EventHandler(this.sbDrawer1_Click);
            // 
            // sbDrawer3
            // 
            resources.ApplyResources(this.sbDrawer3, "sbDrawer3");
            this.sbDrawer3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbDrawer3.ImageOptions.Image")));
            this.sbDrawer3.Name = "sbDrawer3";
            this.sbDrawer3.Click += new System.EventHandler(this.sbDrawer1_Click);
            // 
            // CashDrawerOpenPopup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbDrawer3);
            this.Controls.Add(this.sbDrawer2);
            this.Controls.Add(this.sbDrawer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CashDrawerOpenPopup";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbDrawer1;
        private DevExpress.XtraEditors.SimpleButton sbDrawer2;
        private DevExpress.XtraEditors.SimpleButton sbDrawer3;
    }
}
