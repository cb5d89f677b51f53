/*
 * Builds the data for batch processing of web orders. getPendingWebOrders turns open and
 * in-progress rows of the web order list view into unselected WebOrderBatchDetail rows.
 * getPullReportForSelectedItems takes those rows back and loads the invoices whose ids are
 * selected. It then sums their line quantities per product into a pick list, each entry with up to
 * three stock locations.
 */
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin;
using Galtefen.JSMS.Business.Model.ReportViews;
using Galtefen.JSMS.Business.Services.Framework;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace Galtefen.JSMS.Business.Services.Web.WebOrderBatch
{
    public class WebOrderBatchManager : Manager
    {
        public WebOrderBatchManager(AppSession s) : base(s) { }

        public WebOrderPullReportModel getPullReportForSelectedItems(List<WebOrderBatchDetail> l)
        {
            // A deferred query over the rows, read when the invoice filter runs; with nothing
            // selected both report lists come back empty.
            var ids = (from i in l where i.selected == true select i.id);
            List<Invoice> wol = storage<Invoice>().Where(i => ids.Contains(i.id)).ToList();

            WebOrderPullReportModel k = new WebOrderPullReportModel();
            foreach (Invoice wo in wol)
            {
                k.listOfOrders.Add(new WebOrderHeader { webOrderNumber = wo.invoiceNumber });
            }
            // Lines for the same product across all selected invoices merge into one entry, e.g.
            // qty 2 on one order and 3 on another give qtyNeeded 5.
            foreach (var item in (from id in wol.SelectMany(wo => wo.details)
                                  select new { product = id.product, qty = id.qty } into x
                                  group x by x.product into g
                                  select new { product = g.Key, totalqty = g.Sum(s => s.qty) }))
            {
                WebOrderItemToPull wi = new WebOrderItemToPull()
                {
                    qtyNeeded = item.totalqty,
                    styleNumber = item.product.styleNumber,
                    title = item.product.title,
                    bin = item.product.bin
                };
                k.listOfItemsToPull.Add(wi);
                // Only locations with stock on hand count. The later orderby is the primary sort,
                // so the lowest batchPullPriority comes first. Take(3) matches the three fixed
                // properties inventory1 to inventory3.
                foreach (var inv in (from i in item.product.currentProductInventory where i.qtyOnHand > 0 orderby i.qtyOnHand descending orderby i.productLocation.batchPullPriority select i).Take(3))
                {
                    wi.inventory.Add(new WebOrderItemToPullInventoryStats
                    {
                        location = inv.productLocation.description,
                        qtyAvailable = inv.qtyOnHand
                    });
                }
            }
            return k;
        }

        public List<WebOrderBatchDetail> getPendingWebOrders()
        {
            // The view holds state as an int, so the enum values are cast for the comparison.
            var webOrders = from i in storage<RptWebOrderListView>() where i.state == (int)Invoice.InvoiceState.Open || i.state == (int)Invoice.InvoiceState.InProgress select i;
            List<WebOrderBatchDetail > l = new List<WebOrderBatchDetail>();
            foreach (var wo in webOrders)
            {
                WebOrderBatchDetail w = new WebOrderBatchDetail();
                w.customerName=wo.customerName;
                w.id=wo.id;
                w.orderDate=wo.createdTime;
                w.selected=false;
                w.shippingMethod=wo.shippingMethod;
                // Derived rather than read, e.g. total 110 with tax 8 and shipping 12 gives 90.
                w.subTotal = wo.total - (wo.tax + wo.shippingAmount);
                w.total=wo.total;
                w.webOrderNumber=wo.invoiceNumber;
                l.Add(w);
            }

            return l;

        }

       
    }



}
