/*
 * Runs a batch inactivation through BatchInactivateService when the button is clicked, showing
 * progress and then the number of products reported. Process reports each step as an index and a
 * total, which drive the progress bar. The finally block restores the button, cursor and bar
 * whether Process returns or throws.
 */
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Products.BatchUpdate;
using System;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Inventory.ProductStatus
{
    public partial class ProductBatchInactivateForm : BaseForm
    {
        private readonly IAppSession _appSession;
        private readonly BatchInactivateService _service;
        public ProductBatchInactivateForm(
            IAppSession appSession,
            BatchInactivateService service)
        {
            _appSession = appSession;
            _service = service;
            InitializeComponent();

            progressBarControl1.Visible = false;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            simpleButton1.Enabled = false;
            Cursor = Cursors.WaitCursor;

            int count = 0;
            try
            {
            // count keeps the last index passed to the callback, so a final call of (40, 40)
            // reports 40; if Process never calls back, 0 is reported.
            _service.Process((i, t) =>
            {
                progressBarControl1.Visible = true;
                progressBarControl1.Properties.Maximum = t;
                progressBarControl1.EditValue = i;
                count = i;
                // DoEvents lets the form repaint during the blocking Process call; the button was
                // disabled first, so pumped clicks cannot start a second run.
                System.Windows.Forms.Application.DoEvents();
                return true;
            });

            XtraMessageBox.Show(string.Format(Resources.ProductBatchInactivateForm_simpleButton1_Click_Updated__0__Products, count));
            }
            finally
            {
            simpleButton1.Enabled = true;
            Cursor = Cursors.Default;
            progressBarControl1.Visible = false;
            }
        }
    }
}
