namespace Galtefen.JSMS.Application.Framework.AppSecurity
{
    partial class SystemUsersList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemUsersList));
            this.gcSecurityUsers = new DevExpress.XtraGrid.GridControl();
            this.gvSecurityUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coluserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colinActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colCompanyIdNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xpcUsers = new DevExpress.Xpo.XPCollection(this.components);
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcSecurityUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSecurityUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // gcSecurityUsers
            // 
            resources.ApplyResources(this.gcSecurityUsers, "gcSecurityUsers");
            this.gcSecurityUsers.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcSecurityUsers.EmbeddedNavigator.AccessibleDescription");
            this.gcSecurityUsers.EmbeddedNavigator.AccessibleName = resources.GetString("gcSecurityUsers.EmbeddedNavigator.AccessibleName");
            this.gcSecurityUsers.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcSecurityUsers.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gcSecurityUsers.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcSecurityUsers.EmbeddedNavigator.Anchor")));
            this.gcSecurityUsers.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcSecurityUsers.EmbeddedNavigator.BackgroundImage")));
            this.gcSecurityUsers.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcSecurityUsers.EmbeddedNavigator.BackgroundImageLayout")));
            this.gcSecurityUsers.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcSecurityUsers.EmbeddedNavigator.ImeMode")));
            this.gcSecurityUsers.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcSecurityUsers.EmbeddedNavigator.MaximumSize")));
            this.gcSecurityUsers.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcSecurityUsers.EmbeddedNavigator.TextLocation")));
            this.gcSecurityUsers.EmbeddedNavigator.ToolTip = resources.GetString("gcSecurityUsers.EmbeddedNavigator.ToolTip");
            this.gcSecurityUsers.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcSecurityUsers.EmbeddedNavigator.ToolTipIconType")));
            this.gcSecurityUsers.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcSecurityUsers.EmbeddedNavigator.ToolTipTitle");
            this.gcSecurityUsers.MainView = this.gvSecurityUsers;
            this.gcSecurityUsers.Name = "gcSecurityUsers";
            this.gcSecurityUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcSecurityUsers.ShowOnlyPredefinedDetails = true;
            this.gcSecurityUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSecurityUsers});
            // 
            // gvSecurityUsers
            // 
            resources.ApplyResources(this.gvSecurityUsers, "gvSecurityUsers");
            this.gvSecurityUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coluserName,
            this.colName,
            this.colinActive,
            this.colCompanyIdNumber});
            this.gvSecurityUsers.GridControl = this.gcSecurityUsers;
            this.gvSecurityUsers.Name = "gvSecurityUsers";
            this.gvSecurityUsers.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSecurityUsers.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSecurityUsers.OptionsBehavior.Editable = false;
            this.gvSecurityUsers.OptionsCustomization.AllowFilter = false;
            this.gvSecurityUsers.OptionsCustomization.AllowGroup = false;
            this.gvSecurityUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSecurityUsers.OptionsView.ShowAutoFilterRow = true;
            this.gvSecurityUsers.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            this.gvSecurityUsers.OptionsView.ShowGroupPanel = false;
            this.gvSecurityUsers.OptionsView.ShowIndicator = false;
            this.gvSecurityUsers.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colinActive, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.coluserName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvSecurityUsers.DoubleClick += new System.EventHandler(this.gvSecurityUsers_DoubleClick);
            // 
            // coluserName
            // 
            resources.ApplyResources(this.coluserName, "coluserName");
            this.coluserName.FieldName = "UserName";
            this.coluserName.Name = "coluserName";
            this.coluserName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colinActive
            // 
            resources.ApplyResources(this.colinActive, "colinActive");
            this.colinActive.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colinActive.FieldName = "InActive";
            this.colinActive.Name = "colinActive";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colCompanyIdNumber
            // 
            resources.ApplyResources(this.colCompanyIdNumber, "colCompanyIdNumber");
            this.colCompanyIdNumber.FieldName = "CompanyIdNumber";
            this.colCompanyIdNumber.Name = "colCompanyIdNumber";
            this.colCompanyIdNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // xpcUsers
            // 
            this.xpcUsers.LoadingEnabled = false;
            this.xpcUsers.ObjectType = typeof(Galtefen.JSMS.Business.Model.Admin.Security.User);
            // 
            // sbAdd
            // 
            resources.ApplyResources(this.sbAdd, "sbAdd");
            this.sbAdd.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.FrameworkResources.Add_16;
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // SystemUsersList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbAdd);
            this.Controls.Add(this.gcSecurityUsers);
            this.Name = "SystemUsersList";
            ((System.ComponentModel.ISupportInitialize)(this.gcSecurityUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSecurityUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcUsers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSecurityUsers;
        private DevExpress.XtraGrid.Columns.GridColumn coluserName;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.Xpo.XPCollection xpcUsers;
        public DevExpress.XtraGrid.Views.Grid.GridView gvSecurityUsers;
        private DevExpress.XtraGrid.Columns.GridColumn colinActive;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyIdNumber;
    }
}
