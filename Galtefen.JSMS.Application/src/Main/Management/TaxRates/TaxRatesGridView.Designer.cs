namespace Galtefen.JSMS.Application.Main.Management.TaxRates
{
    partial class TaxRatesGridView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxRatesGridView));
            this.gcTaxRates = new DevExpress.XtraGrid.GridControl();
            this.xpcTaxRates = new DevExpress.Xpo.XPCollection(this.components);
            this.gvTaxRates = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colrate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldefaultRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sbAddTax = new DevExpress.XtraEditors.SimpleButton();
            this.sbEditTax = new DevExpress.XtraEditors.SimpleButton();
            this.sbDeleteTax = new DevExpress.XtraEditors.SimpleButton();
            this.sbSetAsDefault = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcTaxRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcTaxRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaxRates)).BeginInit();
            this.SuspendLayout();
            // 
            // gcTaxRates
            // 
            resources.ApplyResources(this.gcTaxRates, "gcTaxRates");
            this.gcTaxRates.DataSource = this.xpcTaxRates;
            // 
            // 
            // 
            this.gcTaxRates.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcTaxRates.EmbeddedNavigator.AccessibleDescription");
            this.gcTaxRates.EmbeddedNavigator.AccessibleName = resources.GetString("gcTaxRates.EmbeddedNavigator.AccessibleName");
            this.gcTaxRates.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcTaxRates.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gcTaxRates.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcTaxRates.EmbeddedNavigator.Anchor")));
            this.gcTaxRates.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcTaxRates.EmbeddedNavigator.BackgroundImage")));
            this.gcTaxRates.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcTaxRates.EmbeddedNavigator.BackgroundImageLayout")));
            this.gcTaxRates.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcTaxRates.EmbeddedNavigator.ImeMode")));
            this.gcTaxRates.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcTaxRates.EmbeddedNavigator.MaximumSize")));
            this.gcTaxRates.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcTaxRates.EmbeddedNavigator.TextLocation")));
            this.gcTaxRates.EmbeddedNavigator.ToolTip = resources.GetString("gcTaxRates.EmbeddedNavigator.ToolTip");
            this.gcTaxRates.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcTaxRates.EmbeddedNavigator.ToolTipIconType")));
            this.gcTaxRates.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcTaxRates.EmbeddedNavigator.ToolTipTitle");
            this.gcTaxRates.MainView = this.gvTaxRates;
            this.gcTaxRates.Name = "gcTaxRates";
            this.gcTaxRates.ShowOnlyPredefinedDetails = true;
            this.gcTaxRates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTaxRates});
            this.gcTaxRates.DoubleClick += new System.EventHandler(this.gcTaxRates_DoubleClick);
            // 
            // xpcTaxRates
            // 
            this.xpcTaxRates.ObjectType = typeof(Galtefen.JSMS.Business.Model.Store.TaxTable);
            this.xpcTaxRates.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
            // 
            // gvTaxRates
            // 
            resources.ApplyResources(this.gvTaxRates, "gvTaxRates");
            this.gvTaxRates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDescription,
            this.colActive,
            this.gridColumn6,
            this.colrate,
            this.coldefaultRate});
            this.gvTaxRates.GridControl = this.gcTaxRates;
            this.gvTaxRates.Name = "gvTaxRates";
            this.gvTaxRates.OptionsBehavior.Editable = false;
            this.gvTaxRates.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTaxRates.OptionsView.ShowGroupPanel = false;
            this.gvTaxRates.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvTaxRates_SelectionChanged);
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.ImageOptions.ImageIndex = ((int)(resources.GetObject("colDescription.ImageOptions.ImageIndex")));
            this.colDescription.Name = "colDescription";
            this.colDescription.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colActive
            // 
            resources.ApplyResources(this.colActive, "colActive");
            this.colActive.FieldName = "Active";
            this.colActive.ImageOptions.ImageIndex = ((int)(resources.GetObject("colActive.ImageOptions.ImageIndex")));
            this.colActive.Name = "colActive";
            this.colActive.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "state.code";
            this.gridColumn6.ImageOptions.ImageIndex = ((int)(resources.GetObject("gridColumn6.ImageOptions.ImageIndex")));
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colrate
            // 
            resources.ApplyResources(this.colrate, "colrate");
            this.colrate.DisplayFormat.FormatString = "P2";
            this.colrate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colrate.FieldName = "rate";
            this.colrate.ImageOptions.ImageIndex = ((int)(resources.GetObject("colrate.ImageOptions.ImageIndex")));
            this.colrate.Name = "colrate";
            this.colrate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // coldefaultRate
            // 
            resources.ApplyResources(this.coldefaultRate, "coldefaultRate");
            this.coldefaultRate.FieldName = "defaultRate";
            this.coldefaultRate.ImageOptions.ImageIndex = ((int)(resources.GetObject("coldefaultRate.ImageOptions.ImageIndex")));
            this.coldefaultRate.Name = "coldefaultRate";
            this.coldefaultRate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // sbAddTax
            // 
            resources.ApplyResources(this.sbAddTax, "sbAddTax");
            this.sbAddTax.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Add_16;
            this.sbAddTax.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbAddTax.ImageOptions.ImageIndex")));
            this.sbAddTax.Name = "sbAddTax";
            this.sbAddTax.Click += new System.EventHandler(this.sbAddTax_Click);
            // 
            // sbEditTax
            // 
            resources.ApplyResources(this.sbEditTax, "sbEditTax");
            this.sbEditTax.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Edit_16;
            this.sbEditTax.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbEditTax.ImageOptions.ImageIndex")));
            this.sbEditTax.Name = "sbEditTax";
            this.sbEditTax.Click += new System.EventHandler(this.sbEditTax_Click);
            // 
            // sbDeleteTax
            // 
            resources.ApplyResources(this.sbDeleteTax, "sbDeleteTax");
            this.sbDeleteTax.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.delete_16;
            this.sbDeleteTax.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbDeleteTax.ImageOptions.ImageIndex")));
            this.sbDeleteTax.Name = "sbDeleteTax";
            this.sbDeleteTax.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // sbSetAsDefault
            // 
            resources.ApplyResources(this.sbSetAsDefault, "sbSetAsDefault");
            this.sbSetAsDefault.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Edit_16;
            this.sbSetAsDefault.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbSetAsDefault.ImageOptions.ImageIndex")));
            this.sbSetAsDefault.Name = "sbSetAsDefault";
            this.sbSetAsDefault.Click += new System.EventHandler(this.sbSetAsDefault_Click);
            // 
            // TaxRatesGridView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbSetAsDefault);
            this.Controls.Add(this.sbAddTax);
            this.Controls.Add(this.sbEditTax);
            this.Controls.Add(this.sbDeleteTax);
            this.Controls.Add(this.gcTaxRates);
            this.Name = "TaxRatesGridView";
            ((System.ComponentModel.ISupportInitialize)(this.gcTaxRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcTaxRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaxRates)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcTaxRates;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTaxRates;
        private DevExpress.Xpo.XPCollection xpcTaxRates;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn colrate;
        private DevExpress.XtraGrid.Columns.GridColumn coldefaultRate;
        private DevExpress.XtraEditors.SimpleButton sbAddTax;
        private DevExpress.XtraEditors.SimpleButton sbEditTax;
        private DevExpress.XtraEditors.SimpleButton sbDeleteTax;
        private DevExpress.XtraEditors.SimpleButton sbSetAsDefault;
    }
}
