using Galtefen.Framework.Business.Services;
using Galtefen.Framework.Business;

namespace Galtefen.Framework.Application.AppSecurity
{
    public partial class frmGroups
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroups));
            this.gcSecurityGroups = new DevExpress.XtraGrid.GridControl();
            this.xpcGroups = new DevExpress.Xpo.XPCollection();
            this.gvSecurityGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcSecurityGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSecurityGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // gcSecurityGroups
            // 
            this.gcSecurityGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSecurityGroups.DataSource = this.xpcGroups;
            this.gcSecurityGroups.Location = new System.Drawing.Point(12, 12);
            this.gcSecurityGroups.MainView = this.gvSecurityGroups;
            this.gcSecurityGroups.Name = "gcSecurityGroups";
            this.gcSecurityGroups.ShowOnlyPredefinedDetails = true;
            this.gcSecurityGroups.Size = new System.Drawing.Size(503, 250);
            this.gcSecurityGroups.TabIndex = 0;
            this.gcSecurityGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSecurityGroups});
            // 
            // xpcGroups
            // 
            this.xpcGroups.DisplayableProperties = "This;id;modifiedBy!;modifiedBy!Key;modifiedBy;modifiedTime;createdBy!;createdBy!K" +
    "ey;createdBy;createdTime;comments;Name;groupFunctionAccessList";
            this.xpcGroups.LoadingEnabled = false;
            this.xpcGroups.ObjectType = typeof(Group);
            // 
            // gvSecurityGroups
            // 
            this.gvSecurityGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName});
            this.gvSecurityGroups.GridControl = this.gcSecurityGroups;
            this.gvSecurityGroups.Name = "gvSecurityGroups";
            this.gvSecurityGroups.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvSecurityGroups.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvSecurityGroups.OptionsBehavior.Editable = false;
            this.gvSecurityGroups.OptionsCustomization.AllowFilter = false;
            this.gvSecurityGroups.OptionsCustomization.AllowGroup = false;
            this.gvSecurityGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSecurityGroups.OptionsView.ShowGroupPanel = false;
            this.gvSecurityGroups.OptionsView.ShowIndicator = false;
            this.gvSecurityGroups.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvSecurityGroups_FocusedRowChanged);
            this.gvSecurityGroups.DoubleClick += new System.EventHandler(this.gvSecurityGroups_DoubleClick);
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // sbDelete
            // 
            this.sbDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbDelete.Image = global::Galtefen.Framework.Application.Properties.Resources.delete_16;
            this.sbDelete.Location = new System.Drawing.Point(440, 268);
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.Size = new System.Drawing.Size(75, 23);
            this.sbDelete.TabIndex = 1;
            this.sbDelete.Text = "Delete";
            this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
            // 
            // sbAdd
            // 
            this.sbAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbAdd.Image = global::Galtefen.Framework.Application.Properties.Resources.Add_16;
            this.sbAdd.Location = new System.Drawing.Point(359, 268);
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.Size = new System.Drawing.Size(75, 23);
            this.sbAdd.TabIndex = 2;
            this.sbAdd.Text = "Add";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // frmGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 303);
            this.Controls.Add(this.sbAdd);
            this.Controls.Add(this.sbDelete);
            this.Controls.Add(this.gcSecurityGroups);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGroups";
            this.Text = "Security Groups";
            ((System.ComponentModel.ISupportInitialize)(this.gcSecurityGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSecurityGroups)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSecurityGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSecurityGroups;
        private DevExpress.Xpo.XPCollection xpcGroups;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraEditors.SimpleButton sbAdd;
    }
}
