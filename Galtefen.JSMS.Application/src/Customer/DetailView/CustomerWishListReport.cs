/*
 * Builds the report layout in code rather than in a designer. A page header carries two labels the
 * caller fills, the detail band prints one line per customer in xpMain, and two nested detail
 * reports repeat over each customer's wish-list items and milestones. The caller must set xpMain's
 * session and add customers before previewing.
 */
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Customer.DetailView
{
    /// <summary>
    /// The printed wish list and life events of the customers in xpMain: store name and title at
    /// the top, then per customer the name, the wish-list items and the life events.
    /// </summary>
    public class CustomerWishListReport : XtraReport
    {
        /// <summary>
        /// Public so the caller can set the store name and title text before showing the preview.
        /// </summary>
        public XRLabel lbStoreName;
        public XRLabel lbTitle;
        /// <summary>
        /// Starts empty with no session; the print handler assigns Session and adds the customer.
        /// </summary>
        public XPCollection xpMain;

        public CustomerWishListReport()
        {
            xpMain = new XPCollection { ObjectType = typeof(Business.Model.Customer) };
            lbStoreName = new XRLabel { Name = "lbStoreName" };
            // Placed 24 units down so the title sits below the store name label.
            lbTitle = new XRLabel { Name = "lbTitle", Location = new System.Drawing.Point(0, 24) };
            var reportHeader = new PageHeaderBand { Name = "PageHeader" };
            reportHeader.Controls.AddRange(new XRControl[] { lbStoreName, lbTitle });
            var detail = new DetailBand { Name = "Detail" };
            detail.Controls.Add(Field("lbCustomer", "[fullName]"));
            var wishHeader = new PageHeaderBand { Name = "WishListHeader" };
            wishHeader.Controls.Add(new XRLabel { Name = "lbWishList", Text = "Wish List" });
            var wishLine = new DetailBand { Name = "WishListLine" };
            wishLine.Controls.AddRange(new XRControl[] {
                Field("lbDateAdded", "[dateAdded]"),
                Field("lbQty", "[Qty]"),
                Field("lbDescription", "[Description]"),
                Field("lbForWhom", "[forWhom]"),
                Field("lbNotes", "[Notes]") });
            // DataMember is resolved against each customer row, so this band repeats once per item
            // in that customer's wishList.
            var drWishList = new DetailReportBand { Name = "drWishList", DataMember = "wishList" };
            drWishList.Bands.AddRange(new Band[] { wishHeader, wishLine });
            var eventHeader = new PageHeaderBand { Name = "LifeEventsHeader" };
            eventHeader.Controls.Add(new XRLabel { Name = "lbLifeEvents", Text = "Life Events" });
            var eventLine = new DetailBand { Name = "LifeEventLine" };
            eventLine.Controls.AddRange(new XRControl[] {
                Field("lbMilestoneDate", "[MilestoneDate]"),
                Field("lbEvent", "[Notes]") });
            var drLifeEvents = new DetailReportBand { Name = "drLifeEvents", DataMember = "milestones" };
            drLifeEvents.Bands.AddRange(new Band[] { eventHeader, eventLine });
            Bands.AddRange(new Band[] { reportHeader, detail, drWishList, drLifeEvents });
            DataSource = xpMain;
        }

        private static XRLabel Field(string name, string expression)
        {
            var label = new XRLabel { Name = name };
            // For example, "[Qty]" prints the current row's Qty value in the label.
            label.ExpressionBindings.Add(new ExpressionBinding("Text", expression));
            return label;
        }
    }
}
