/*
 * Hosts one return step view at a time inside a single panel. On load it picks the step from the
 * return manager: the selection-or-manual view when it already has items to return, otherwise the
 * scan view. Each view gets this form, the manager and the session before it is docked, and
 * showing a new view disposes the old one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Returns {
    public  class ReturnItemForm : BaseForm {
       public  InvoiceReturnManager _irm;
       public AppSession _was;
        
        private IContainer components;

        private DevExpress.XtraEditors.PanelControl pcContainer;
        
        public ReturnItemForm(InvoiceReturnManager irm,AppSession was) {
           _irm = irm;
           _was = was;
            InitializeComponent();
        }

        void clearPc() {
            // Disposing a child control removes it from the Controls collection, so index 0 moves
            // to the next child until the panel is empty.
            while (pcContainer.Controls.Count > 0)
                pcContainer.Controls[0].Dispose();
        }

        public void showInvoiceScan() {
            addPc(new InvoiceScan(_was));
        }

        public void showInvoiceSelectionOrManual() {
            addPc(new InvoiceSelectionOrManual(_was));
        }

        public void addPc(BaseReturnUserControl c) {
            // Clearing first means a new view replaces the current one instead of stacking with
            // it; the shared manager and session are set before the view is added.
            clearPc();
            c.mainForm = this;
            c.irm= _irm;
            c.was = _was;
            c.Dock = DockStyle.Fill;
            pcContainer.Controls.Add(c);
        }

        private void ReturnItemForm_Load(object sender, EventArgs e) {
            if (_irm.hasItemsToReturn) {
                showInvoiceSelectionOrManual();


            }
            else {


                showInvoiceScan();
            }

            
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnItemForm));
            this.pcContainer = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pcContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // pcContainer
            // 
            resources.ApplyResources(this.pcContainer, "pcContainer");
            this.pcContainer.Name = "pcContainer";
            // 
            // ReturnItemForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcContainer);
            this.Name = "ReturnItemForm";
            this.Load += new System.EventHandler(this.ReturnItemForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcContainer)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
