namespace Galtefen.JSMS.Application.Inventory.ProductClassification {
    partial class ProductClassificationList {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductClassificationList));
            this.gcClassifications = new DevExpress.XtraGrid.GridControl();
            this.xpcClassifications = new DevExpress.Xpo.XPCollection(this.components);
            this.gvClassifications = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIsCloudManaged = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcClassifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcClassifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClassifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gcClassifications
            // 
            resources.ApplyResources(this.gcClassifications, "gcClassifications");
            this.gcClassifications.DataSource = this.xpcClassifications;
            // 
            // 
            // 
            this.gcClassifications.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcClassifications.EmbeddedNavigator.AccessibleDescription");
            this.gcClassifications.EmbeddedNavigator.AccessibleName = resources.GetString("gcClassifications.EmbeddedNavigator.AccessibleName");
            this.gcClassifications.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcClassifications.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gcClassifications.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcClassifications.EmbeddedNavigator.Anchor")));
            this.gcClassifications.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcClassifications.EmbeddedNavigator.BackgroundImage")));
            this.gcClassifications.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcClassifications.EmbeddedNavigator.BackgroundImageLayout")));
            this.gcClassifications.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcClassifications.EmbeddedNavigator.ImeMode")));
            this.gcClassifications.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcClassifications.EmbeddedNavigator.MaximumSize")));
            this.gcClassifications.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcClassifications.EmbeddedNavigator.TextLocation")));
            this.gcClassifications.EmbeddedNavigator.ToolTip = resources.GetString("gcClassifications.EmbeddedNavigator.ToolTip");
            this.gcClassifications.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcClassifications.EmbeddedNavigator.ToolTipIconType")));
            this.gcClassifications.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcClassifications.EmbeddedNavigator.ToolTipTitle");
            this.gcClassifications.MainView = this.gvClassifications;
            this.gcClassifications.Name = "gcClassifications";
            this.gcClassifications.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcClassifications.ShowOnlyPredefinedDetails = true;
            this.gcClassifications.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvClassifications});
            // 
            // xpcClassifications
            // 
            this.xpcClassifications.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductClassification);
            this.xpcClassifications.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
            // 
            // gvClassifications
            // 
            resources.ApplyResources(this.gvClassifications, "gvClassifications");
            this.gvClassifications.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsCloudManaged,
            this.colTitle});
            this.gvClassifications.GridControl = this.gcClassifications;
            this.gvClassifications.Name = "gvClassifications";
            this.gvClassifications.OptionsBehavior.Editable = false;
            this.gvClassifications.OptionsCustomization.AllowGroup = false;
            this.gvClassifications.OptionsView.ShowGroupPanel = false;
            this.gvClassifications.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvClassifications_FocusedRowChanged);
            this.gvClassifications.DoubleClick += new System.EventHandler(this.gvClassifications_DoubleClick);
            // 
            // colIsCloudManaged
            // 
            resources.ApplyResources(this.colIsCloudManaged, "colIsCloudManaged");
            this.colIsCloudManaged.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colIsCloudManaged.FieldName = "IsCloudManaged";
            this.colIsCloudManaged.Name = "colIsCloudManaged";
            this.colIsCloudManaged.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.repositoryItemCheckEdit1.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("repositoryItemCheckEdit1.ImageOptions.SvgImageChecked")));
            this.repositoryItemCheckEdit1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colTitle
            // 
            resources.ApplyResources(this.colTitle, "colTitle");
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Add_24;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.remove_1;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.prodadd;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // ProductClassificationList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.gcClassifications);
            this.Name = "ProductClassificationList";
            ((System.ComponentModel.ISupportInitialize)(this.gcClassifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcClassifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClassifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcClassifications;
        private DevExpress.XtraGrid.Views.Grid.GridView gvClassifications;
        private DevExpress.Xpo.XPCollection xpcClassifications;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCloudManaged;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    }
}
