namespace Galtefen.JSMS.Application.Employee
{
    partial class ClockInClockOutForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClockInClockOutForm));
            this.sbClockIn = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.sbClockOut = new DevExpress.XtraEditors.SimpleButton();
            this.lblBottom = new DevExpress.XtraEditors.LabelControl();
            this.lblClockInTime = new DevExpress.XtraEditors.LabelControl();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lkUser = new DevExpress.XtraEditors.LookUpEdit();
            this.xpCollection1 = new DevExpress.Xpo.XPCollection(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // sbClockIn
            // 
            resources.ApplyResources(this.sbClockIn, "sbClockIn");
            this.sbClockIn.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbClockIn.ImageOptions.ImageIndex")));
            this.sbClockIn.ImageOptions.ImageList = this.imageCollection1;
            this.sbClockIn.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.sbClockIn.Name = "sbClockIn";
            this.sbClockIn.Click += new System.EventHandler(this.sbClockIn_Click);
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "time_sheet_48.png");
            this.imageCollection1.Images.SetKeyName(1, "time_sheet_add_48.png");
            this.imageCollection1.Images.SetKeyName(2, "time_sheet_close_48.png");
            this.imageCollection1.Images.SetKeyName(3, "time_sheet_down_48.png");
            this.imageCollection1.Images.SetKeyName(4, "time_sheet_ok_48.png");
            // 
            // sbClockOut
            // 
            resources.ApplyResources(this.sbClockOut, "sbClockOut");
            this.sbClockOut.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbClockOut.ImageOptions.ImageIndex")));
            this.sbClockOut.ImageOptions.ImageList = this.imageCollection1;
            this.sbClockOut.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.sbClockOut.Name = "sbClockOut";
            this.sbClockOut.Click += new System.EventHandler(this.sbClockOut_Click);
            // 
            // lblBottom
            // 
            this.lblBottom.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblBottom.Appearance.Font")));
            this.lblBottom.Appearance.Options.UseFont = true;
            this.lblBottom.Appearance.Options.UseTextOptions = true;
            this.lblBottom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblBottom, "lblBottom");
            this.lblBottom.Name = "lblBottom";
            // 
            // lblClockInTime
            // 
            resources.ApplyResources(this.lblClockInTime, "lblClockInTime");
            this.lblClockInTime.Name = "lblClockInTime";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            resources.ApplyResources(this.progressPanel1, "progressPanel1");
            this.progressPanel1.Name = "progressPanel1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Properties.UseSystemPasswordChar = true;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lkUser
            // 
            resources.ApplyResources(this.lkUser, "lkUser");
            this.lkUser.Name = "lkUser";
            this.lkUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkUser.Properties.Buttons"))))});
            this.lkUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns"), resources.GetString("lkUser.Properties.Columns1"), ((int)(resources.GetObject("lkUser.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns3"))), resources.GetString("lkUser.Properties.Columns4"), ((bool)(resources.GetObject("lkUser.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns9"), resources.GetString("lkUser.Properties.Columns10"), ((int)(resources.GetObject("lkUser.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns12"))), resources.GetString("lkUser.Properties.Columns13"), ((bool)(resources.GetObject("lkUser.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns18"), resources.GetString("lkUser.Properties.Columns19"), ((int)(resources.GetObject("lkUser.Properties.Columns20"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns21"))), resources.GetString("lkUser.Properties.Columns22"), ((bool)(resources.GetObject("lkUser.Properties.Columns23"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns24"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns25"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns26"))))});
            this.lkUser.Properties.DataSource = this.xpCollection1;
            this.lkUser.Properties.DisplayMember = "Name";
            this.lkUser.Properties.NullText = resources.GetString("lkUser.Properties.NullText");
            this.lkUser.Properties.ValueMember = "id";
            this.lkUser.EditValueChanged += new System.EventHandler(this.lkUser_EditValueChanged);
            // 
            // xpCollection1
            // 
            this.xpCollection1.CriteriaString = "[inActive] = False";
            this.xpCollection1.ObjectType = typeof(Business.Model.Admin.Security.User);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // ClockInClockOutForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lkUser);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.lblClockInTime);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.sbClockOut);
            this.Controls.Add(this.sbClockIn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ClockInClockOutForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClockInClockOutForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton sbClockIn;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton sbClockOut;
        private DevExpress.XtraEditors.LabelControl lblBottom;
        private DevExpress.XtraEditors.LabelControl lblClockInTime;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lkUser;
        private DevExpress.Xpo.XPCollection xpCollection1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
