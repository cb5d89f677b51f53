using System;
using DevExpress.Xpo;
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

        private UnitOfWork _unitOfWork;

        /// <summary>The session the screen was opened on.</summary>
        protected AppSession session => currentSession;

        /// <summary>The screen's unit of work, in which its lookups and lists load.</summary>
        protected UnitOfWork unitOfWork => _unitOfWork ?? (_unitOfWork = currentSession.BeginUnitOfWork());

        /// <summary>
        /// Hands the screen's unit of work to a data source that asks for a session, unless the
        /// screen's own handler (one that keeps its unit of work in a field) has already given one.
        /// </summary>
        protected void ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            e.Session = e.Session ?? unitOfWork;
        }

        /// <summary>Lets a lookup's collection load through the screen's unit of work.</summary>
        protected void manageDataSource(XPCollection dataSource)
        {
            dataSource.ResolveSession += ResolveSession;
        }

        /// <summary>
        /// Ends the edit in progress on the controls bound to the data source. The editor being typed in
        /// has not been left (a toolbar click takes no focus), so its value is written first: through the
        /// focused editor's own bindings, as under Mono an editor inside a layout control is bound in that
        /// control's binding context, not the form's.
        /// </summary>
        protected void EndEdit(object dataSource)
        {
            System.Windows.Forms.Control focused = this;
            while (focused is System.Windows.Forms.ContainerControl container && container.ActiveControl != null)
                focused = container.ActiveControl;
            for (var control = focused; control != null && control != this; control = control.Parent)
                foreach (System.Windows.Forms.Binding binding in control.DataBindings)
                    if (binding.DataSource == dataSource)
                        binding.WriteValue();
            BindingContext[dataSource].EndCurrentEdit();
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
