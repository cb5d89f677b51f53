namespace Galtefen.JSMS.Application.Inventory.ProductAttributes
{
    partial class ProductAttributeList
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductAttributeList));
            paGridControl = new DevExpress.XtraGrid.GridControl();
            dtaProductAttributes = new DevExpress.Xpo.XPCollection(components);
            gvProductAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            btnNew = new DevExpress.XtraEditors.SimpleButton();
            btnDelete = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)paGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtaProductAttributes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvProductAttributes).BeginInit();
            SuspendLayout();
            // 
            // paGridControl
            // 
            resources.ApplyResources(paGridControl, "paGridControl");
            paGridControl.DataSource = dtaProductAttributes;
            // 
            // 
            // 
            paGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("paGridControl.EmbeddedNavigator.AccessibleDescription");
            paGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("paGridControl.EmbeddedNavigator.AccessibleName");
            paGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("paGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            paGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("paGridControl.EmbeddedNavigator.Anchor")));
            paGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("paGridControl.EmbeddedNavigator.BackgroundImage")));
            paGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("paGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            paGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("paGridControl.EmbeddedNavigator.ImeMode")));
            paGridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("paGridControl.EmbeddedNavigator.MaximumSize")));
            paGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("paGridControl.EmbeddedNavigator.TextLocation")));
            paGridControl.EmbeddedNavigator.ToolTip = resources.GetString("paGridControl.EmbeddedNavigator.ToolTip");
            paGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("paGridControl.EmbeddedNavigator.ToolTipIconType")));
            paGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("paGridControl.EmbeddedNavigator.ToolTipTitle");
            paGridControl.MainView = gvProductAttributes;
            paGridControl.Name = "paGridControl";
            paGridControl.ShowOnlyPredefinedDetails = true;
            paGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvProductAttributes });
            // 
            // dtaProductAttributes
            // 
            dtaProductAttributes.ObjectType = typeof(Business.Model.ProductAttribute);
            dtaProductAttributes.ResolveSession += ResolveSession;
            // 
            // gvProductAttributes
            // 
            resources.ApplyResources(gvProductAttributes, "gvProductAttributes");
            gvProductAttributes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colTitle });
            gvProductAttributes.GridControl = paGridControl;
            gvProductAttributes.Name = "gvProductAttributes";
            gvProductAttributes.OptionsBehavior.Editable = false;
            gvProductAttributes.OptionsCustomization.AllowGroup = false;
            gvProductAttributes.OptionsView.ShowGroupPanel = false;
            gvProductAttributes.DoubleClick += gvProductAttributes_DoubleClick;
            // 
            // colTitle
            // 
            resources.ApplyResources(colTitle, "colTitle");
            colTitle.FieldName = "Name";
            colTitle.Name = "colTitle";
            colTitle.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
            // 
            // btnNew
            // 
            resources.ApplyResources(btnNew, "btnNew");
            btnNew.ImageOptions.Image = Properties.Resources.Add_24;
            btnNew.Name = "btnNew";
            btnNew.Click += btnNew_Click;
            // 
            // btnDelete
            // 
            resources.ApplyResources(btnDelete, "btnDelete");
            btnDelete.ImageOptions.Image = Properties.Resources.remove_1;
            btnDelete.Name = "btnDelete";
            btnDelete.Click += btnDelete_Click;
            // 
            // ProductAttributeList
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnNew);
            Controls.Add(btnDelete);
            Controls.Add(paGridControl);
            Name = "ProductAttributeList";
            ((System.ComponentModel.ISupportInitialize)paGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtaProductAttributes).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvProductAttributes).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl paGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProductAttributes;
        private DevExpress.Xpo.XPCollection dtaProductAttributes;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
    }
}
