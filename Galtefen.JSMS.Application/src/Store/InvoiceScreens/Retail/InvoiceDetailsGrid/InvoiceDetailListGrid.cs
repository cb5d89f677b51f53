using DevExpress.XtraEditors;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Application.Framework.Views;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid
{
    /// <summary>
    /// Lists an invoice's detail rows, then its payments, as docked row controls in scGridItems,
    /// and forwards each row's requests through detailRequest.
    /// </summary>
    public class InvoiceDetailListGrid : UserControlView, IDetailView
    {
        private Invoice _invoice;
        private int _updateCount;
        private int _totalQty;
        private bool _pauseBinding;
        public event EventHandler<InvoiceDetailListGridEventArgs> detailRequest;

        private System.ComponentModel.IContainer components = null;
        private XtraScrollableControl scHeader;
        internal LabelControl lblItemNumber;
        internal LabelControl lblItemPrice;
        internal LabelControl lblItemQuantity;
        internal LabelControl lblItemDescription;
        internal LabelControl lblItemTotal;
        private XtraScrollableControl scGridItems;
        private LabelControl labelControl1;
        private PanelControl panelControl1;
        public LabelControl lblQty;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd,
                      int wMsg, bool wParam, int lParam);

        public bool PauseBinding
        {
            get { return _pauseBinding; }
            set
            {
                // Clearing the pause rebuilds the rows once, picking up any detail changes that
                // were skipped while paused.
                if (!value && _pauseBinding && _invoice != null)
                {
                    _pauseBinding = false;
                    // _pauseBinding is already false here, so updateItems is not blocked by its
                    // own guard.
                    updateItems();
                }
                _pauseBinding = value;
            }
        }

        List<InvoiceDetailsGridRowItem> rowItems = new List<InvoiceDetailsGridRowItem>();
        public InvoiceDetailListGrid()
        {
            InitializeComponent();
            
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
            scHeader.Paint += scHeader_Paint;
            this.PauseBinding = false;

            this.Disposed += delegate (object o, EventArgs i)
            {
                // Setting the invoice to null on dispose detaches the CollectionChanged handler
                // from the invoice's details.
                this.invoice = null;
            };
        }


        public void updatingStart()
        {
            // Updates nest: only the outermost updatingStart suspends layout and redraw, and only
            // the matching outermost updatingDone resumes them.
            if (_updateCount == 0)
            {
                this.SuspendLayout();
                this.scGridItems.SuspendLayout();
                // Message 11 is WM_SETREDRAW; passing false stops the window repainting while rows
                // are rebuilt. Failures are ignored so a missing handle does not abort the update.
                try { SendMessage(this.Handle, 11, false, 0); }
                catch (Exception) { }
            }
            _updateCount++;
        }

        public void updatingDone()
        {
            // Every updatingStart must be paired with exactly one call here, or the count never
            // returns to zero and the control stays frozen.
            _updateCount--;
            if (_updateCount == 0)
            {
                this.scGridItems.ResumeLayout();
                this.ResumeLayout();
                // Redraw is turned back on only after layout resumes; Refresh then repaints
                // everything that was skipped while suspended.
                SendMessage(this.Handle, 11, true, 0);
                this.Refresh();
            }

            // Runs on every call, nested or not, so the total reflects the last updateItems pass.
            lblQty.Text = string.Format(Resources.InvoiceDetailListGridTotalQty, _totalQty);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Sets WS_EX_COMPOSITED so child controls paint together, double buffered, which
                // cuts flicker from the many row controls.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public Invoice invoice
        {
            get { return _invoice; }
            set
            {
                // The handler is unhooked from the old invoice first so its detail changes stop
                // rebuilding this grid.
                if (_invoice != null)
                {
                    _invoice.details.CollectionChanged -= this.details_CollectionChanged;
                }
                _invoice = value;
                // A null invoice leaves the existing rows on screen; updateItems is called only
                // for a non-null invoice.
                if (_invoice != null)
                {
                    _invoice.details.CollectionChanged += this.details_CollectionChanged;
                    updateItems();
                }
            }
        }

        void inventoryAdjustments_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            if (PauseBinding) return;
            updateItems();
        }

        void details_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            if (PauseBinding) return;
            updateItems();
        }

        /// <summary>
        /// Rebuilds every row from scratch; _invoice must be non-null here.
        /// </summary>
        private void updateItems()
        {
            updatingStart();
            scGridItems.Controls.Clear();
            rowItems.ForEach(r => r.Dispose());
            rowItems.Clear();
            var k = 0;
            _totalQty = 0;

            // Sort order: product type ascending (no product counts as 1), then most promotions
            // first, then description. Example: two lines of type 1 with 2 and 0 promotions list
            // the 2-promotion line first.
            foreach (var i in
                _invoice.details.OrderBy(i => (int?)i.product?.productType ?? 1)
                .ThenByDescending(i => i.Promotions?.Count() ?? 0).ThenBy(i => i.description))
            {
                if (i.widgetType == InvoiceDetail.WidgetType.Custom)
                {
                    addGridRowLineItem(new CustomInvoiceDetailLineItem() { invoiceDetail = i, seq = k, Grid = this });
                }
                else
                {
                    addGridRowLineItem(new InvoiceLineItem() { invoiceDetail = i, seq = k, Grid = this });
                }
                // k continues across details and payments, so payments follow on from the last
                // detail's seq and the odd/even row shading keeps alternating.
                k++;
                // Only detail lines add to the total quantity; payments are not counted.
                _totalQty += i.qty;
            }
            
            foreach (var i in _invoice.payments)
            {
                addGridRowLineItem(new InvoicePaymentLineItem() { invoicePayment = i, seq = k });
                k++;
            }
            updatingDone();
        }

        private void addGridRowLineItem(InvoiceDetailsGridRowItem rowItem)
        {
            // Each new row is docked to the top and then brought to the front, so rows stack in
            // the order they were added.
            rowItem.Dock = DockStyle.Top;
            scGridItems.Controls.Add(rowItem);
            rowItem.RowClicked += ili_onClick;
            rowItem.Selected += ili_onSelected;
            rowItem.RequestRemove += ili_onRequestRemove;
            rowItem.RequestDetails += ili_onRequestDetails;
            rowItem.BringToFront();
            // Selecting each new row deselects all earlier ones through ili_onSelected, so the
            // last row added ends up as the only selected row.
            rowItem.isSelected = true;

            ensureVisible(rowItem);
            // The row is added to rowItems after it is selected, so that deselect pass does not
            // touch the new row.
            rowItems.Add(rowItem);
        }

        private void ili_onRequestDetails(object sender, DetailsRequestEventArgs e)
        {
            if (e.type == DetailsRequestEventArgs.RequestType.details)
                raiseRequestEvent(sender, InvoiceDetailListGridEventArgs.RequestType.ViewDetails);

            if (e.type == DetailsRequestEventArgs.RequestType.discount)
                raiseRequestEvent(sender, InvoiceDetailListGridEventArgs.RequestType.Discount);

            if (e.type == DetailsRequestEventArgs.RequestType.serial)
                raiseRequestEvent(sender, InvoiceDetailListGridEventArgs.RequestType.Serial);

            if (e.type == DetailsRequestEventArgs.RequestType.process)
                raiseRequestEvent(sender, InvoiceDetailListGridEventArgs.RequestType.ProcessPayment);
        }

        private void ili_onRequestRemove(object sender, EventArgs e)
        {
            raiseRequestEvent(sender, InvoiceDetailListGridEventArgs.RequestType.Remove);
        }

        /// <summary>
        /// Nothing is raised when no handler is attached, or when the sender is not one of the
        /// three known row types.
        /// </summary>
        private void raiseRequestEvent(object sender, InvoiceDetailListGridEventArgs.RequestType reqType)
        {
            if (this.detailRequest == null) return;
            InvoiceLineItem ililItem = sender as InvoiceLineItem;
            if (ililItem != null)
            {
                detailRequest(this, new InvoiceDetailListGridEventArgs(ililItem.invoiceDetail, reqType));
                return;
            }

            CustomInvoiceDetailLineItem ccustItem = sender as CustomInvoiceDetailLineItem;
            if (ccustItem != null)
            {
                detailRequest(this, new InvoiceDetailListGridEventArgs(ccustItem.invoiceDetail, reqType));
                return;
            }

            InvoicePaymentLineItem ipaylItem = sender as InvoicePaymentLineItem;
            if (ipaylItem != null)
            {
                detailRequest(this, new InvoiceDetailListGridEventArgs(ipaylItem.invoicePayment, reqType));
                return;
            }
        }

        private void ensureVisible(Control ili)
        {
            this.scGridItems.ScrollControlIntoView(ili);
        }

        private void ili_onSelected(object sender, EventArgs e)
        {
            InvoiceDetailsGridRowItem newSelection = sender as InvoiceDetailsGridRowItem;
            // Keeps a single selected row: every row except the sender is deselected.
            rowItems.Where(i => i != newSelection).ToList().ForEach(i => i.isSelected = false);
        }

        private void ili_onClick(object sender, EventArgs e)
        {
            // Wrapped in an update so resizing the row, and the rows it deselects, repaints once.
            updatingStart();
            (sender as InvoiceDetailsGridRowItem).isSelected = true;
            updatingDone();
        }

        private void lblItemNumber_Click(object sender, EventArgs e)
        {

        }

        private void scMainContainer_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void scHeader_Paint(object sender, PaintEventArgs e)
        {
            Skin gridSkin = GridSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
            Skin commonSkin = CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
            SkinElement gridHeaderElement = gridSkin[GridSkins.SkinHeader];
            SkinElementInfo gridHeaderInfo = new SkinElementInfo(gridHeaderElement);
            // The bounds use the whole control's size rather than the header's, and the header
            // clips the drawing.
            gridHeaderInfo.Bounds = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);
            using (GraphicsCache cache = new GraphicsCache(e))
            {
                ObjectPainter.DrawObject(cache, SkinElementPainter.Default, gridHeaderInfo);

            }
            // Header labels take the skin header's colors so their text matches the painted
            // background.
            this.setLabelsColor(gridHeaderElement.Color);
        }

        private void setLabelsColor(SkinColor color)
        {
            setLabelColor(lblItemNumber, color);
            setLabelColor(lblItemDescription, color);
            setLabelColor(lblItemQuantity, color);
            setLabelColor(lblItemPrice, color);
            setLabelColor(lblItemTotal, color);
        }

        private void setLabelColor(LabelControl lbl, SkinColor color)
        {

            // Appearance is changed only when the color differs, because this runs on every header
            // paint.
            if (!lbl.ForeColor.Equals(color.ForeColor))
            {
                lbl.Appearance.Options.UseForeColor = true;
                lbl.Appearance.ForeColor = color.ForeColor;
            }
            if (!lbl.BackColor.Equals(color.BackColor))
            {
                lbl.Appearance.BackColor = color.BackColor;
                lbl.Appearance.Options.UseBackColor = true;
            }
        }

        private void scGridItems_Paint(object sender, PaintEventArgs e)
        {
            Skin gridSkin = GridSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
            Skin commonSkin = CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);

            SkinElement gridHeaderElement = gridSkin[GridSkins.SkinBorder];
            SkinElementInfo gridHeaderInfo = new SkinElementInfo(gridHeaderElement);
            gridHeaderInfo.Bounds = new System.Drawing.Rectangle(0, 0, this.scGridItems.Width, this.scGridItems.Height);
            using (GraphicsCache cache = new GraphicsCache(e))
            {
                ObjectPainter.DrawObject(cache, SkinElementPainter.Default, gridHeaderInfo);
            }
        }

        public void selectionChanged(object newSelection)
        {
            if (newSelection != null)
            {
                // The cast throws if the selection is not an Invoice.
                this.invoice = (Invoice)newSelection;
            }
            else
            {
                this.invoice = null;
            }
        }

        void IDetailView.refreshData(object obj)
        {
        }

        private void scGridItems_Layout(object sender, LayoutEventArgs e)
        {
            // Rows realign their labels whenever the item container lays out, for example after a
            // resize.
            rowItems.ForEach(eee => eee.alignLabels());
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceDetailListGrid));
            this.scGridItems = new DevExpress.XtraEditors.XtraScrollableControl();
            this.scHeader = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblItemTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblItemPrice = new DevExpress.XtraEditors.LabelControl();
            this.lblItemQuantity = new DevExpress.XtraEditors.LabelControl();
            this.lblItemDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblItemNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.scHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // scGridItems
            // 
            resources.ApplyResources(this.scGridItems, "scGridItems");
            this.scGridItems.Appearance.BackColor = System.Drawing.Color.White;
            this.scGridItems.Appearance.Options.UseBackColor = true;
            this.scGridItems.LookAndFeel.UseDefaultLookAndFeel = false;
            this.scGridItems.Name = "scGridItems";
            this.scGridItems.Paint += new System.Windows.Forms.PaintEventHandler(this.scGridItems_Paint);
            this.scGridItems.Layout += new System.Windows.Forms.LayoutEventHandler(this.scGridItems_Layout);
            // 
            // scHeader
            // 
            resources.ApplyResources(this.scHeader, "scHeader");
            this.scHeader.Controls.Add(this.labelControl1);
            this.scHeader.Controls.Add(this.lblItemTotal);
            this.scHeader.Controls.Add(this.lblItemPrice);
            this.scHeader.Controls.Add(this.lblItemQuantity);
            this.scHeader.Controls.Add(this.lblItemDescription);
            this.scHeader.Controls.Add(this.lblItemNumber);
            this.scHeader.Name = "scHeader";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lblItemTotal
            // 
            resources.ApplyResources(this.lblItemTotal, "lblItemTotal");
            this.lblItemTotal.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemTotal.Appearance.Options.UseImageAlign = true;
            this.lblItemTotal.Appearance.Options.UseTextOptions = true;
            this.lblItemTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemTotal.AutoEllipsis = true;
            this.lblItemTotal.Name = "lblItemTotal";
            // 
            // lblItemPrice
            // 
            resources.ApplyResources(this.lblItemPrice, "lblItemPrice");
            this.lblItemPrice.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemPrice.Appearance.Options.UseImageAlign = true;
            this.lblItemPrice.Appearance.Options.UseTextOptions = true;
            this.lblItemPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemPrice.AutoEllipsis = true;
            this.lblItemPrice.Name = "lblItemPrice";
            // 
            // lblItemQuantity
            // 
            resources.ApplyResources(this.lblItemQuantity, "lblItemQuantity");
            this.lblItemQuantity.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemQuantity.Appearance.Options.UseImageAlign = true;
            this.lblItemQuantity.Appearance.Options.UseTextOptions = true;
            this.lblItemQuantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemQuantity.AutoEllipsis = true;
            this.lblItemQuantity.Name = "lblItemQuantity";
            // 
            // lblItemDescription
            // 
            resources.ApplyResources(this.lblItemDescription, "lblItemDescription");
            this.lblItemDescription.AutoEllipsis = true;
            this.lblItemDescription.Name = "lblItemDescription";
            // 
            // lblItemNumber
            // 
            resources.ApplyResources(this.lblItemNumber, "lblItemNumber");
            this.lblItemNumber.AutoEllipsis = true;
            this.lblItemNumber.Name = "lblItemNumber";
            this.lblItemNumber.Click += new System.EventHandler(this.lblItemNumber_Click);
            // 
            // lblQty
            // 
            resources.ApplyResources(this.lblQty, "lblQty");
            this.lblQty.Name = "lblQty";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.lblQty);
            this.panelControl1.Name = "panelControl1";
            // 
            // InvoiceDetailListGrid
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.scGridItems);
            this.Controls.Add(this.scHeader);
            this.Controls.Add(this.panelControl1);
            this.DoubleBuffered = true;
            this.Name = "InvoiceDetailListGrid";
            this.scHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
