namespace Galtefen.JSMS.Application.Product
{
    partial class PriceLevelExcelImport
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceLevelExcelImport));
            this.gcExcelImport = new DevExpress.XtraGrid.GridControl();
            this.lineItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvExcelImport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colxlStyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsuggestedRetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colxlsalesPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sbPaste = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.sbImport = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcExcelImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExcelImport)).BeginInit();
            this.SuspendLayout();
            // gcExcelImport
            resources.ApplyResources(this.gcExcelImport, "gcExcelImport");
            this.gcExcelImport.DataSource = this.lineItemBindingSource;
            this.gcExcelImport.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcExcelImport.EmbeddedNavigator.AccessibleDescription");
            this.gcExcelImport.EmbeddedNavigator.AccessibleName = resources.GetString("gcExcelImport.EmbeddedNavigator.AccessibleName");
            this.gcExcelImport.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcExcelImport.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gcExcelImport.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcExcelImport.EmbeddedNavigator.Anchor")));
            this.gcExcelImport.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcExcelImport.EmbeddedNavigator.BackgroundImage")));
            this.gcExcelImport.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcExcelImport.EmbeddedNavigator.BackgroundImageLayout")));
            this.gcExcelImport.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcExcelImport.EmbeddedNavigator.ImeMode")));
            this.gcExcelImport.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcExcelImport.EmbeddedNavigator.MaximumSize")));
            this.gcExcelImport.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcExcelImport.EmbeddedNavigator.TextLocation")));
            this.gcExcelImport.EmbeddedNavigator.ToolTip = resources.GetString("gcExcelImport.EmbeddedNavigator.ToolTip");
            this.gcExcelImport.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcExcelImport.EmbeddedNavigator.ToolTipIconType")));
            this.gcExcelImport.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcExcelImport.EmbeddedNavigator.ToolTipTitle");
            this.gcExcelImport.MainView = this.gvExcelImport;
            this.gcExcelImport.Name = "gcExcelImport";
            this.gcExcelImport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvExcelImport});
            // lineItemBindingSource
            this.lineItemBindingSource.DataSource = typeof(Galtefen.JSMS.Business.Services.Import.ExcelClipboard.LineItem);
            // gvExcelImport
            resources.ApplyResources(this.gvExcelImport, "gvExcelImport");
            this.gvExcelImport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colxlStyleNumber,
            this.colsuggestedRetail,
            this.colxlsalesPrice,
            this.colNotes});
            this.gvExcelImport.GridControl = this.gcExcelImport;
            this.gvExcelImport.Name = "gvExcelImport";
            this.gvExcelImport.OptionsBehavior.Editable = false;
            this.gvExcelImport.OptionsCustomization.AllowGroup = false;
            this.gvExcelImport.OptionsView.ShowGroupPanel = false;
            // colxlStyleNumber
            resources.ApplyResources(this.colxlStyleNumber, "colxlStyleNumber");
            this.colxlStyleNumber.FieldName = "xlStyleNumber";
            this.colxlStyleNumber.ImageOptions.ImageIndex = ((int)(resources.GetObject("colxlStyleNumber.ImageOptions.ImageIndex")));
            this.colxlStyleNumber.MaxWidth = 120;
            this.colxlStyleNumber.MinWidth = 120;
            this.colxlStyleNumber.Name = "colxlStyleNumber";
            this.colxlStyleNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // colsuggestedRetail
            resources.ApplyResources(this.colsuggestedRetail, "colsuggestedRetail");
            this.colsuggestedRetail.FieldName = "xlsuggestedRetailPrice";
            this.colsuggestedRetail.ImageOptions.ImageIndex = ((int)(resources.GetObject("colsuggestedRetail.ImageOptions.ImageIndex")));
            this.colsuggestedRetail.Name = "colsuggestedRetail";
            this.colsuggestedRetail.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // colxlsalesPrice
            resources.ApplyResources(this.colxlsalesPrice, "colxlsalesPrice");
            this.colxlsalesPrice.FieldName = "xlsalesPrice";
            this.colxlsalesPrice.ImageOptions.ImageIndex = ((int)(resources.GetObject("colxlsalesPrice.ImageOptions.ImageIndex")));
            this.colxlsalesPrice.MaxWidth = 80;
            this.colxlsalesPrice.MinWidth = 80;
            this.colxlsalesPrice.Name = "colxlsalesPrice";
            this.colxlsalesPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // colNotes
            resources.ApplyResources(this.colNotes, "colNotes");
            this.colNotes.FieldName = "Notes";
            this.colNotes.ImageOptions.ImageIndex = ((int)(resources.GetObject("colNotes.ImageOptions.ImageIndex")));
            this.colNotes.Name = "colNotes";
            this.colNotes.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // sbPaste
            resources.ApplyResources(this.sbPaste, "sbPaste");
            this.sbPaste.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Excel_24;
            this.sbPaste.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbPaste.ImageOptions.ImageIndex")));
            this.sbPaste.Name = "sbPaste";
            this.sbPaste.Click += new System.EventHandler(this.sbPaste_Click);
            // progressPanel1
            resources.ApplyResources(this.progressPanel1, "progressPanel1");
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.FontSizeDelta = ((int)(resources.GetObject("progressPanel1.Appearance.FontSizeDelta")));
            this.progressPanel1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("progressPanel1.Appearance.FontStyleDelta")));
            this.progressPanel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressPanel1.Appearance.GradientMode")));
            this.progressPanel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressPanel1.Appearance.Image")));
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.progressPanel1.AppearanceCaption.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta")));
            this.progressPanel1.AppearanceCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta")));
            this.progressPanel1.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            this.progressPanel1.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.progressPanel1.AppearanceDescription.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta1")));
            this.progressPanel1.AppearanceDescription.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta1")));
            this.progressPanel1.AppearanceDescription.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode1")));
            this.progressPanel1.AppearanceDescription.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressPanel1.BarAnimationElementThickness = 2;
            this.progressPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.ShowDescription = false;
            // sbImport
            resources.ApplyResources(this.sbImport, "sbImport");
            this.sbImport.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Excel_Import_24;
            this.sbImport.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbImport.ImageOptions.ImageIndex")));
            this.sbImport.Name = "sbImport";
            this.sbImport.Click += new System.EventHandler(this.sbImport_Click);
            // PriceLevelExcelImport
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbImport);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.sbPaste);
            this.Controls.Add(this.gcExcelImport);
            this.Name = "PriceLevelExcelImport";
            ((System.ComponentModel.ISupportInitialize)(this.gcExcelImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExcelImport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcExcelImport;
        private DevExpress.XtraGrid.Views.Grid.GridView gvExcelImport;
        private DevExpress.XtraEditors.SimpleButton sbPaste;
        private System.Windows.Forms.BindingSource lineItemBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colxlStyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colxlsalesPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.SimpleButton sbImport;
        private DevExpress.XtraGrid.Columns.GridColumn colsuggestedRetail;
    }
}
