using System;
using Galtefen.JSMS.Application.Framework.Views;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Controls.BaseForms
{
    /// <summary>
    /// Base of the detail screens (product, vendor, customer, wizards): opened on a session, told
    /// when the item they show changes, and able to step to the next or previous item of the list
    /// that manages them.
    /// </summary>
    public class DetailViewBaseForm : BaseForm, IScrollableDetailView
    {
        protected readonly AppSession currentSession;

        public event EventHandler<ScrollAvailableEventArgs> ScrollAvailable;
        public event EventHandler RequestMoveNext;
        public event EventHandler RequestMovePrev;

        public DetailViewBaseForm()
        {
        }

        public DetailViewBaseForm(AppSession currentSession)
        {
            this.currentSession = currentSession;
        }

        public virtual void selectionChanged(object newSelection)
        {
        }

        public virtual void refreshData(object obj)
        {
            selectionChanged(obj);
        }

        /// <summary>Asks the managing list whether there is a next and a previous item.</summary>
        protected ScrollAvailableEventArgs onScrollAvailable()
        {
            var e = new ScrollAvailableEventArgs();
            ScrollAvailable?.Invoke(this, e);
            return e;
        }

        protected void onRequestMoveNext() => RequestMoveNext?.Invoke(this, EventArgs.Empty);

        protected void onRequestMovePrev() => RequestMovePrev?.Invoke(this, EventArgs.Empty);
    }
}
