/*
 * A modal dialog that reads rows from an Excel clipboard importer, shows them in a read-only grid,
 * and on Import writes each valid row's external item number onto its matched product. Paste runs
 * the importer's ImportData and then ProcessData against the dialog's unit of work. Import reuses
 * that same importer and unit of work to set values and commit them. The caller reads Items after
 * the dialog returns OK. Buttons stay disabled while async work runs, so the handlers cannot
 * overlap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Import.ExcelClipboard;

namespace Galtefen.JSMS.Application.Inventory.ProductStatus
{
    public class ExternalItemNumberExcelImportForm : BaseForm
    {
        /// <summary>
        /// Set only in sbImport_Click, as a list copy of every pasted row, so it stays null if the
        /// dialog is cancelled before Import.
        /// </summary>
        public IEnumerable<ExternalItemNumberItem> Items { get; private set; }

        /// <summary>
        /// Paste and Import share one importer instance, so Import acts on the rows from the latest
        /// paste.
        /// </summary>
        private ExcelExternalItemNumbersImporter _importer = new ExcelExternalItemNumbersImporter();

        /// <summary>
        /// Parameterless constructor leaves the session and unit of work null, so Paste and Import
        /// need the session constructor.
        /// </summary>
        public ExternalItemNumberExcelImportForm()
        {
            this.InitializeComponent();
        }

        public ExternalItemNumberExcelImportForm(IAppSession appSession) 
        {
            _appSession = appSession;
            InitializeComponent();
            // One unit of work lives for the whole dialog, so the products that ProcessData loads
            // are the same objects that the import later changes and commits.
            _uow = appSession.BeginUnitOfWork();
            // Import is enabled only after a paste yields rows and ProcessData completes.
            sbImport.Enabled = false;
        }


        private IAppSession _appSession;
        private DevExpress.Xpo.UnitOfWork _uow;
        private IContainer components;
        private SimpleButton sbImport;
        private SimpleButton sbPaste;
        private DevExpress.XtraGrid.GridControl gcExcelImport;
        private GridView gvExcelImport;
        private DevExpress.XtraGrid.Columns.GridColumn colxlStyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colsuggestedRetail;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private SimpleButton simpleButton1;

        /// <summary>
        /// The finally block turns Paste and Cancel back on even if ImportData or ProcessData
        /// throws. Import is not re-enabled there, so a failed paste leaves Import disabled.
        /// </summary>
        private async void sbPaste_Click(object sender, EventArgs e)
        {
            progressPanel1.Visible = true;           
            sbImport.Enabled = false;
            sbPaste.Enabled = false;
            simpleButton1.Enabled = false;

            try
            {
                _importer.ImportData();
                // The grid is bound before processing so pasted rows show at once; ProcessData then
                // fills in Notes and Errored on the same item objects.
                gcExcelImport.DataSource = new BindingList<ExternalItemNumberItem>(_importer.Items);

                // Import stays disabled when the paste yields no rows, so an empty clipboard cannot
                // close the dialog with OK.
                if(_importer.Items.Any())
                {
                    await _importer.ProcessData(_uow);
                    
                    sbImport.Enabled = true;
                }
            }
            finally
            {
                progressPanel1.Visible = false;
                simpleButton1.Enabled = true;
                sbPaste.Enabled = true;
            }
        }

        private async void sbImport_Click(object sender, EventArgs e)
        {
            // Returns without closing when no paste has produced an item list yet.
            if(_importer.Items == null)
            {
                return;
            }

            // The copy is taken before any product is changed.
            this.Items = _importer.Items.ToList();

            sbImport.Enabled = false;
            sbPaste.Enabled = false;
            simpleButton1.Enabled = false;
            progressPanel1.Visible = true;

            // Only rows that did not error are written, so a row with no matching product never
            // has its Product touched; Items above still holds every row, errored ones included,
            // for the caller.
            foreach (var item in _importer.Items.Where(i => !i.Errored))
            {
                item.Product.ExternalItemNumber = item.ExternalItemNumber;
                // Changes are committed once per row on the same unit of work, so if a later
                // commit throws, earlier rows stay saved and the dialog neither closes nor
                // re-enables its buttons.
                await _uow.AsyncCommitChanges();
            }

            // OK is reached only after every per-row commit has succeeded.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancel closes the dialog without changing any product and leaves Items unset.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the three grid columns to StyleNumber, ExternalItemNumber and Notes on each item.
        /// The view is set to non-editable, so rows cannot be changed between paste and import.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalItemNumberExcelImportForm));
            this.sbImport = new DevExpress.XtraEditors.SimpleButton();
            this.sbPaste = new DevExpress.XtraEditors.SimpleButton();
            this.gcExcelImport = new DevExpress.XtraGrid.GridControl();
            this.gvExcelImport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colxlStyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsuggestedRetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcExcelImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExcelImport)).BeginInit();
            this.SuspendLayout();
            // 
            // sbImport
            // 
            resources.ApplyResources(this.sbImport, "sbImport");
            this.sbImport.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Excel_Import_24;
            this.sbImport.Name = "sbImport";
            this.sbImport.Click += new System.EventHandler(this.sbImport_Click);
            // 
            // sbPaste
            // 
            resources.ApplyResources(this.sbPaste, "sbPaste");
            this.sbPaste.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Excel_24;
            this.sbPaste.Name = "sbPaste";
            this.sbPaste.Click += new System.EventHandler(this.sbPaste_Click);
            // 
            // gcExcelImport
            // 
            resources.ApplyResources(this.gcExcelImport, "gcExcelImport");
            // 
            // gcExcelImport.EmbeddedNavigator
            // 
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
            // 
            // gvExcelImport
            // 
            resources.ApplyResources(this.gvExcelImport, "gvExcelImport");
            this.gvExcelImport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colxlStyleNumber,
            this.colsuggestedRetail,
            this.colNotes});
            this.gvExcelImport.GridControl = this.gcExcelImport;
            this.gvExcelImport.Name = "gvExcelImport";
            this.gvExcelImport.OptionsBehavior.Editable = false;
            this.gvExcelImport.OptionsCustomization.AllowGroup = false;
            this.gvExcelImport.OptionsView.ShowGroupPanel = false;
            // 
            // colxlStyleNumber
            // 
            resources.ApplyResources(this.colxlStyleNumber, "colxlStyleNumber");
            this.colxlStyleNumber.FieldName = "StyleNumber";
            this.colxlStyleNumber.MaxWidth = 120;
            this.colxlStyleNumber.MinWidth = 120;
            this.colxlStyleNumber.Name = "colxlStyleNumber";
            // 
            // colsuggestedRetail
            // 
            resources.ApplyResources(this.colsuggestedRetail, "colsuggestedRetail");
            this.colsuggestedRetail.FieldName = "ExternalItemNumber";
            this.colsuggestedRetail.Name = "colsuggestedRetail";
            // 
            // colNotes
            // 
            resources.ApplyResources(this.colNotes, "colNotes");
            this.colNotes.FieldName = "Notes";
            this.colNotes.Name = "colNotes";
            // 
            // progressPanel1
            // 
            resources.ApplyResources(this.progressPanel1, "progressPanel1");
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressPanel1.BarAnimationElementThickness = 2;
            this.progressPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.ShowDescription = false;
            this.progressPanel1.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Bar;
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cancel_24;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // ExternalItemNumberExcelImportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.sbImport);
            this.Controls.Add(this.sbPaste);
            this.Controls.Add(this.gcExcelImport);
            this.Name = "ExternalItemNumberExcelImportForm";
            ((System.ComponentModel.ISupportInitialize)(this.gcExcelImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExcelImport)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
