namespace Galtefen.JSMS.Application.Framework.AppSecurity
{
    partial class SecurityGroupsControl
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
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.gcSecurityGroups = new DevExpress.XtraGrid.GridControl();
            this.gvSecurityGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xpcGroups = new DevExpress.Xpo.XPCollection();
            ((System.ComponentModel.ISupportInitialize)(this.gcSecurityGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSecurityGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // sbAdd
            // 
            this.sbAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sbAdd.Image = Galtefen.JSMS.Application.Properties.FrameworkResources.Add_16;
            this.sbAdd.Location = new System.Drawing.Point(606, 3);
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.Size = new System.Drawing.Size(75, 23);
            this.sbAdd.TabIndex = 6;
            this.sbAdd.Text = "Add";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // sbDelete
            // 
            this.sbDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sbDelete.Image = Galtefen.JSMS.Application.Properties.FrameworkResources.delete_16;
            this.sbDelete.Location = new System.Drawing.Point(687, 3);
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.Size = new System.Drawing.Size(75, 23);
            this.sbDelete.TabIndex = 7;
            this.sbDelete.Text = "Delete";
            this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
            // 
            // gcSecurityGroups
            // 
            this.gcSecurityGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSecurityGroups.Location = new System.Drawing.Point(3, 32);
            this.gcSecurityGroups.MainView = this.gvSecurityGroups;
            this.gcSecurityGroups.Name = "gcSecurityGroups";
            this.gcSecurityGroups.ShowOnlyPredefinedDetails = true;
            this.gcSecurityGroups.Size = new System.Drawing.Size(759, 499);
            this.gcSecurityGroups.TabIndex = 8;
            this.gcSecurityGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSecurityGroups});
            // 
            // gvSecurityGroups
            // 
            this.gvSecurityGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName});
            this.gvSecurityGroups.GridControl = this.gcSecurityGroups;
            this.gvSecurityGroups.Name = "gvSecurityGroups";
            this.gvSecurityGroups.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSecurityGroups.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSecurityGroups.OptionsBehavior.Editable = false;
            this.gvSecurityGroups.OptionsCustomization.AllowFilter = false;
            this.gvSecurityGroups.OptionsCustomization.AllowGroup = false;
            this.gvSecurityGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSecurityGroups.OptionsView.ShowGroupPanel = false;
            this.gvSecurityGroups.OptionsView.ShowIndicator = false;
            this.gvSecurityGroups.DoubleClick += new System.EventHandler(this.gvSecurityGroups_DoubleClick);
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // xpcGroups
            // 
            this.xpcGroups.DisplayableProperties = "This;id;modifiedBy!;modifiedBy!Key;modifiedBy;modifiedTime;createdBy!;createdBy!Key;createdBy;createdTime;comments;Name;groupFunctionAccessList";
            this.xpcGroups.LoadingEnabled = false;
            this.xpcGroups.ObjectType = typeof(Galtefen.JSMS.Business.Model.Admin.Security.Group);
            // 
            // SecurityGroupsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcSecurityGroups);
            this.Controls.Add(this.sbDelete);
            this.Controls.Add(this.sbAdd);
            this.Name = "SecurityGroupsControl";
            this.Size = new System.Drawing.Size(765, 531);
            ((System.ComponentModel.ISupportInitialize)(this.gcSecurityGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSecurityGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcGroups)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraGrid.GridControl gcSecurityGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSecurityGroups;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.Xpo.XPCollection xpcGroups;
    }
}
