using System.Linq;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.CYDETIA.Application.Product
{
    /// <summary>The log of a purchase order: its entries, oldest first, read only.</summary>
    public partial class PurchaseOrderLogViewForm : XtraForm
    {
        public PurchaseOrderLogViewForm(PurchaseOrder po)
        {
            InitializeComponent();
            Text = "Purchase Order Log - " + po.poNumber;
            gcLog.DataSource = po.LogEntries.OrderBy(l => l.TimeStamp).ToList();
        }
    }
}
