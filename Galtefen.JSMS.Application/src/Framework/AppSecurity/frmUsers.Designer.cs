namespace Galtefen.JSMS.Application.Framework.AppSecurity
{
    partial class frmUsers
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsers));
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.gcSecurityUsers = new DevExpress.XtraGrid.GridControl();
            this.xpcUsers = new DevExpress.Xpo.XPCollection();
            this.gvSecurityUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coluserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcSecurityUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSecurityUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // sbAdd
            // 
            this.sbAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbAdd.Image = Galtefen.JSMS.Application.Properties.FrameworkResources.Add_16;
            this.sbAdd.Location = new System.Drawing.Point(424, 297);
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.Size = new System.Drawing.Size(75, 23);
            this.sbAdd.TabIndex = 5;
            this.sbAdd.Text = "Add";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // sbDelete
            // 
            this.sbDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbDelete.Image = Galtefen.JSMS.Application.Properties.FrameworkResources.delete_16;
            this.sbDelete.Location = new System.Drawing.Point(505, 297);
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.Size = new System.Drawing.Size(75, 23);
            this.sbDelete.TabIndex = 4;
            this.sbDelete.Text = "Delete";
            // 
            // gcSecurityUsers
            // 
            this.gcSecurityUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSecurityUsers.DataSource = this.xpcUsers;
            this.gcSecurityUsers.Location = new System.Drawing.Point(12, 12);
            this.gcSecurityUsers.MainView = this.gvSecurityUsers;
            this.gcSecurityUsers.Name = "gcSecurityUsers";
            this.gcSecurityUsers.ShowOnlyPredefinedDetails = true;
            this.gcSecurityUsers.Size = new System.Drawing.Size(568, 279);
            this.gcSecurityUsers.TabIndex = 3;
            this.gcSecurityUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSecurityUsers});
            // 
            // xpcUsers
            // 
            this.xpcUsers.DisplayableProperties = "This;id;modifiedBy!;modifiedBy!Key;modifiedBy;modifiedTime;createdBy!;createdBy!Key;createdBy;createdTime;comments;userName;password;name;userSettings;group!;group!Key;group";
            this.xpcUsers.LoadingEnabled = false;
            this.xpcUsers.ObjectType = typeof(Galtefen.JSMS.Business.Model.Admin.Security.User);
            // 
            // gvSecurityUsers
            // 
            this.gvSecurityUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coluserName,
            this.colName});
            this.gvSecurityUsers.GridControl = this.gcSecurityUsers;
            this.gvSecurityUsers.Name = "gvSecurityUsers";
            this.gvSecurityUsers.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSecurityUsers.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSecurityUsers.OptionsBehavior.Editable = false;
            this.gvSecurityUsers.OptionsCustomization.AllowFilter = false;
            this.gvSecurityUsers.OptionsCustomization.AllowGroup = false;
            this.gvSecurityUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSecurityUsers.OptionsView.ShowGroupPanel = false;
            this.gvSecurityUsers.OptionsView.ShowIndicator = false;
            this.gvSecurityUsers.DoubleClick += new System.EventHandler(this.gvSecurityUsers_DoubleClick);
            // 
            // coluserName
            // 
            this.coluserName.FieldName = "userName";
            this.coluserName.Name = "coluserName";
            this.coluserName.Visible = true;
            this.coluserName.VisibleIndex = 1;
            // 
            // colName
            // 
            this.colName.FieldName = "name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // frmUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 332);
            this.Controls.Add(this.sbAdd);
            this.Controls.Add(this.sbDelete);
            this.Controls.Add(this.gcSecurityUsers);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUsers";
            this.Text = "Users";
            ((System.ComponentModel.ISupportInitialize)(this.gcSecurityUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSecurityUsers)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraGrid.GridControl gcSecurityUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSecurityUsers;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.Xpo.XPCollection xpcUsers;
        private DevExpress.XtraGrid.Columns.GridColumn coluserName;
    }
}
