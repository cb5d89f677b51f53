using System;

namespace Galtefen.JSMS.Application.Framework.Views
{
    /// <summary>
    /// A view that shows the item chosen in a list (BaseListViewControl.manageDetailView).
    /// </summary>
    public interface IDetailView
    {
        void selectionChanged(object newSelection);

        void refreshData(object obj);
    }

    /// <summary>
    /// A detail view with next / previous buttons that step through the list that manages it.
    /// </summary>
    public interface IScrollableDetailView : IDetailView
    {
        event EventHandler<ScrollAvailableEventArgs> ScrollAvailable;

        event EventHandler RequestMoveNext;

        event EventHandler RequestMovePrev;
    }

    /// <summary>
    /// Asked of the list: whether there is a next and a previous item to step to.
    /// </summary>
    public class ScrollAvailableEventArgs : EventArgs
    {
        public bool canScrollNext { get; set; }

        public bool canScrollPrev { get; set; }
    }
}
