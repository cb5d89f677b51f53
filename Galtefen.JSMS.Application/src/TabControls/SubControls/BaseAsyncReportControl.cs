/*
 * Base for report sub-controls that load their data off the UI thread while a progress image is
 * shown. refreshData drives three virtual hooks in a fixed order: dataRefreshStart on the calling
 * thread, dataRefreshProcess on a background thread, then dataRefreshComplete back on the UI
 * thread. Subclasses override the hooks and call the base versions to show and hide the progress
 * image. The _handleCreated flag, set in OnHandleCreated, keeps refreshData from doing anything
 * before the window exists. An exception from the process step is held and rethrown on the UI
 * thread after completion runs.
 */
using Galtefen.JSMS.Application.Framework.Views;

#region

using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Helpers;

#endregion

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    public class BaseAsyncReportControl : BaseSubControl
    {
        /// <summary>
        /// Tracks whether the handle has been created. (The handle isn't created
        /// until the window is shown and therefore we don't want to run the
        /// datafill until that time)
        /// </summary>
        protected bool _handleCreated;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        private PictureEdit pboxProgress;
        public LabelControl lblReportName;
        public PanelControl pnlHeader;
        public SimpleButton sbPrintReport;
        public SimpleButton btnExcel;

        public BaseAsyncReportControl()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseAsyncReportControl));
            this.pboxProgress = new DevExpress.XtraEditors.PictureEdit();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.sbPrintReport = new DevExpress.XtraEditors.SimpleButton();
            this.lblReportName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pboxProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pboxProgress
            // 
            resources.ApplyResources(this.pboxProgress, "pboxProgress");
            this.pboxProgress.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.progress;
            this.pboxProgress.Name = "pboxProgress";
            this.pboxProgress.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pboxProgress.Properties.Appearance.Options.UseBackColor = true;
            this.pboxProgress.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pboxProgress.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.btnExcel);
            this.pnlHeader.Controls.Add(this.sbPrintReport);
            this.pnlHeader.Controls.Add(this.lblReportName);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Excel_16;
            this.btnExcel.Name = "btnExcel";
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.printer;
            this.sbPrintReport.Name = "sbPrintReport";
            // 
            // lblReportName
            // 
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblReportName.Name = "lblReportName";
            // 
            // BaseAsyncReportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pboxProgress);
            this.Name = "BaseAsyncReportControl";
            ((System.ComponentModel.ISupportInitialize)(this.pboxProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Sets the flag that refreshData checks and copies the inherited title into the header, so
        /// the title must be assigned before the handle is created to appear there.
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            _handleCreated = true;
            lblReportName.Text = title; //Set Title
        }

        public void refreshData()
        {
            // Before the handle exists, or while was is null, the call simply does nothing, so a
            // caller has to refresh again later.
            if (_handleCreated && was != null)
            {
                this.dataRefreshStart(); //startEvent
                // The delegate's BeginInvoke runs this body asynchronously, so refreshData returns
                // right after dataRefreshStart.
                new System.Windows.Forms.MethodInvoker(() =>
                {
                    //backgroundThread

                    System.Exception error = null;
                    try
                    {
                        this.dataRefreshProcess(); //IntenseProcess
                    }
                    catch (System.Exception ex)
                    {
                        // The exception is held rather than thrown here, so dataRefreshComplete
                        // still runs and hides the progress image before the error surfaces.
                        error = ex;
                    }
                    
                    for (int attempt = 0; !IsHandleCreated && attempt < 10; attempt++) //Wait up to five seconds for the control to be ready
                    {
                        Thread.Sleep(500); //Wait half second without consuming CPU
                    }

                    // A control disposed while the process ran gets no completion call, so neither
                    // hook touches destroyed controls.
                    if (IsDisposed || Disposing)
                    {
                        return;
                    }

                    // BeginInvoke marshals completion back to the UI thread, so overrides of
                    // dataRefreshComplete may touch controls directly.
                    this.BeginInvoke(new System.Action(() =>
                    {
                        //Dispatch
                        this.dataRefreshComplete(); //progcompleted
                        if (error != null)
                        {
                            // Thrown on the UI thread, wrapped so that the original exception
                            // stays available as InnerException.
                            throw new System.Reflection.TargetInvocationException(error);
                        }
                    }));
                }).BeginInvoke(null, null);
            }
        }

        protected virtual void dataRefreshStart()
        {
            if (pnlHeader.Visible)
            {
                // Pins the image to the top right with a 6-pixel margin, below the header when it
                // is visible: Width 400, image width 32 and header height 40 give (362, 46).
                pboxProgress.Location = new System.Drawing.Point(this.Width - (pboxProgress.Width + 6),
                    6 + pnlHeader.Height);
            }
            else
            {
                pboxProgress.Location = new System.Drawing.Point(this.Width - (pboxProgress.Width + 6), 6);
            }

            pboxProgress.Visible = true;
            // Keeps the image above sibling controls, such as a subclass's grid, while loading.
            pboxProgress.BringToFront();
        }

        protected virtual void dataRefreshProcess()
        {
        }

        protected virtual void dataRefreshComplete()
        {
            pboxProgress.Visible = false;
            // Sending it back as well as hiding it leaves the z-order as it was before the
            // refresh.
            pboxProgress.SendToBack();
        }
    }
}
