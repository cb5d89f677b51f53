using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Helpers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid
{
    public class DetailsRequestEventArgs : EventArgs
    {
        public enum RequestType { details, discount, serial, process }
        public RequestType type { get; set; }

        public DetailsRequestEventArgs(RequestType tp) {
            type = tp;
        }
    }


    public class InvoiceDetailsGridRowItem : XtraUserControl
    {
        private bool _selected;
        public int seq { get; set; }
        public event EventHandler RowClicked;
        public event EventHandler Selected;
        public event EventHandler RequestRemove;
        public event EventHandler<DetailsRequestEventArgs> RequestDetails;
        public event EventHandler OptionChanged;

        public InvoiceDetailsGridRowItem()
        {
            this.Click += new EventHandler(InvoiceDetailsGridRowItem_Click);
        }

        private void InvoiceDetailsGridRowItem_Click(object sender, EventArgs e)
        {
            this.onRowClick(this, new EventArgs());
        }

        #region Selected

        /// <summary>
        /// Selected rows grow to 111 px and unselected ones shrink to 48 px; subclasses add or hide
        /// content in onExpand and onShrink.
        /// </summary>
        protected void selectedChanged()
        {
            if (this.isSelected)
            {
                this.Height = 111;
                onExpand();
            }
            else
            {
                this.Height = 48;
                onShrink();
            }

            // Selected is raised only when the row becomes selected, never when it is deselected.
            if (_selected) onSelected(this, new EventArgs());
        }
        #endregion

        protected virtual void onShrink()
        {
        }

        protected virtual void onExpand()
        {
        }

        /// <summary>
        /// A selected row uses the footer panel element; otherwise odd seq uses the row element and
        /// even seq uses the even-row element, so seq 0, 1, 2 paint as even, odd, even. Returns the
        /// element so callers can read its colors.
        /// </summary>
        protected SkinElement PaintBackgroundWithSkin(PaintEventArgs e)
        {
            Skin gridSkin = SkinHelper.gridSkin;
            SkinElement element;
            if (this.isSelected)
            {
                element = gridSkin[GridSkins.SkinFooterPanel];
            }
            else
            {
                if ((this.seq % 2) != 0)
                {
                    element = gridSkin[GridSkins.SkinGridRow];
                }
                else
                {
                    element = gridSkin[GridSkins.SkinGridEvenRow];
                }
            }


            SkinElementInfo headerInfo = new SkinElementInfo(element);
            headerInfo.Bounds = new System.Drawing.Rectangle(0 , 0, this.Width, this.Height);
            using (GraphicsCache cache = new GraphicsCache(e))
            {
                ObjectPainter.DrawObject(cache, SkinElementPainter.Default, headerInfo);
            }
            return element;
        }


        /// <summary>
        /// Notifies if this row's item is in selected state.
        /// Triggers the SELECTED event when isSelected switches from false/true
        /// </summary>
        public bool isSelected
        {
            get
            {
                return _selected;
            }
            set
            {
                // Setting the current value again does nothing, so a repeat set never raises
                // Selected a second time.
                if (this.isSelected != value)
                {
                    _selected = value;
                    selectedChanged();
                }
            }
        }

        public virtual void onRowClick(object sender, EventArgs e)
        {
            if (RowClicked != null) RowClicked(sender, e);
        }

        public virtual void onSelected(object sender, EventArgs e)
        {
            if (Selected != null) Selected(sender, e);
        }

        public virtual void onRequestRemove(object sender, EventArgs e)
        {
            if (RequestRemove != null) RequestRemove(sender, e);
        }

        public virtual void onRequestDetails(object sender, DetailsRequestEventArgs e)
        {
            if (RequestDetails != null) RequestDetails(sender, e);
        }

        public virtual void onOptionChanged(object sender, EventArgs e)
        {
            if (OptionChanged != null) OptionChanged(sender, e);
        }

        public virtual void alignLabels()
        {
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceDetailsGridRowItem));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "InvoiceDetailsGridRowItem";
            this.ResumeLayout(false);
        }
    }
}
