/*
 * Shows on-hand inventory in a pivot grid: the designer binds the grid to a collection filtered to
 * nonzero qtyOnHand with loading off, and the constructor gives it a session over the app's data
 * layer before enabling loading and loading it.
 */
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;

namespace Galtefen.JSMS.Application.Inventory.InventoryAnalysis
{
    public partial class InventoryAnalysis : XtraForm
    {
        public InventoryAnalysis(AppSession sess)
        {
            InitializeComponent();


            xpCollection1.Session = new DevExpress.Xpo.Session(sess.dataLayer);
            xpCollection1.LoadingEnabled = true;
            xpCollection1.Load();
        }

        private void PivotGridControl1_Click(object sender, EventArgs e)
        {

        }
    }
}
