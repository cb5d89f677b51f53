namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru.Facele
{
    partial class PeNubeFactInterfaceSettingsPropertyPage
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
            this.txtRuta = new DevExpress.XtraEditors.TextEdit();
            this.lblRuta = new DevExpress.XtraEditors.LabelControl();
            this.txtToken = new DevExpress.XtraEditors.TextEdit();
            this.lblToken = new DevExpress.XtraEditors.LabelControl();
            this.txtAirport = new DevExpress.XtraEditors.TextEdit();
            this.lblAirport = new DevExpress.XtraEditors.LabelControl();
            this.txtTopBrands = new DevExpress.XtraEditors.TextEdit();
            this.lblTopBrands = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToken.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopBrands.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRuta
            // 
            this.lblRuta.Location = new System.Drawing.Point(20, 23);
            this.lblRuta.Name = "lblRuta";
            this.lblRuta.Size = new System.Drawing.Size(190, 13);
            this.lblRuta.TabIndex = 0;
            this.lblRuta.Text = "Ruta";
            // 
            // txtRuta
            // 
            this.txtRuta.Location = new System.Drawing.Point(220, 20);
            this.txtRuta.Name = "txtRuta";
            this.txtRuta.Size = new System.Drawing.Size(300, 20);
            this.txtRuta.TabIndex = 1;
            // 
            // lblToken
            // 
            this.lblToken.Location = new System.Drawing.Point(20, 49);
            this.lblToken.Name = "lblToken";
            this.lblToken.Size = new System.Drawing.Size(190, 13);
            this.lblToken.TabIndex = 2;
            this.lblToken.Text = "Token";
            // 
            // txtToken
            // 
            this.txtToken.Location = new System.Drawing.Point(220, 46);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(300, 20);
            this.txtToken.TabIndex = 3;
            // 
            // lblAirport
            // 
            this.lblAirport.Location = new System.Drawing.Point(20, 75);
            this.lblAirport.Name = "lblAirport";
            this.lblAirport.Size = new System.Drawing.Size(190, 13);
            this.lblAirport.TabIndex = 4;
            this.lblAirport.Text = "Aeropuerto";
            // 
            // txtAirport
            // 
            this.txtAirport.Location = new System.Drawing.Point(220, 72);
            this.txtAirport.Name = "txtAirport";
            this.txtAirport.Size = new System.Drawing.Size(300, 20);
            this.txtAirport.TabIndex = 5;
            // 
            // lblTopBrands
            // 
            this.lblTopBrands.Location = new System.Drawing.Point(20, 101);
            this.lblTopBrands.Name = "lblTopBrands";
            this.lblTopBrands.Size = new System.Drawing.Size(190, 13);
            this.lblTopBrands.TabIndex = 6;
            this.lblTopBrands.Text = "Top brands";
            // 
            // txtTopBrands
            // 
            this.txtTopBrands.Location = new System.Drawing.Point(220, 98);
            this.txtTopBrands.Name = "txtTopBrands";
            this.txtTopBrands.Size = new System.Drawing.Size(300, 20);
            this.txtTopBrands.TabIndex = 7;
            // 
            // PeNubeFactInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblRuta);
            this.Controls.Add(this.txtRuta);
            this.Controls.Add(this.lblToken);
            this.Controls.Add(this.txtToken);
            this.Controls.Add(this.lblAirport);
            this.Controls.Add(this.txtAirport);
            this.Controls.Add(this.lblTopBrands);
            this.Controls.Add(this.txtTopBrands);
            this.Name = "PeNubeFactInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 144);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToken.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopBrands.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtRuta;
        private DevExpress.XtraEditors.LabelControl lblRuta;
        private DevExpress.XtraEditors.TextEdit txtToken;
        private DevExpress.XtraEditors.LabelControl lblToken;
        private DevExpress.XtraEditors.TextEdit txtAirport;
        private DevExpress.XtraEditors.LabelControl lblAirport;
        private DevExpress.XtraEditors.TextEdit txtTopBrands;
        private DevExpress.XtraEditors.LabelControl lblTopBrands;
    }
}
