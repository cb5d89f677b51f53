// Stand-in for DevExpress XPO: the LINQ instant-feedback source (DevExpress.Data.Linq) as a plain list over the queryable its handler hands in, and the helper namespaces the code imports.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Data.Linq
{
    public class GetQueryableEventArgs : EventArgs
    {
        public IQueryable QueryableSource { get; set; }
        public string KeyExpression { get; set; }
        public bool AreSourceRowsThreadSafe { get; set; }
        public object Tag { get; set; }
    }

    public class LinqInstantFeedbackSource : Component, IListSource
    {
        IList _list;

        public LinqInstantFeedbackSource() { }
        public LinqInstantFeedbackSource(IContainer container) { container?.Add(this); }

        public event EventHandler<GetQueryableEventArgs> GetQueryable;
        public event EventHandler<GetQueryableEventArgs> DismissQueryable;

        public string KeyExpression { get; set; }
        public bool AreSourceRowsThreadSafe { get; set; }
        public Type DesignTimeElementType { get; set; }
        public string DefaultSorting { get; set; }

        public bool ContainsListCollection => false;

        public IList GetList()
        {
            if (_list != null) return _list;
            // Nothing hands in a queryable yet (a designer sets the editor's data source before it
            // subscribes GetQueryable): no rows now, and the query runs when they are asked for again.
            if (GetQueryable == null) return new ArrayList();
            var e = new GetQueryableEventArgs { KeyExpression = KeyExpression, AreSourceRowsThreadSafe = AreSourceRowsThreadSafe };
            GetQueryable?.Invoke(this, e);
            _list = e.QueryableSource == null ? new ArrayList() : new ArrayList(e.QueryableSource.Cast<object>().ToList());
            DismissQueryable?.Invoke(this, e);
            return _list;
        }

        public void Refresh() => _list = null;
    }
}

namespace DevExpress.Data.Linq.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Async.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.DB.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.Logger { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.Logger.Transport { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.Metadata.Helpers { internal static class NamespaceMarker { } }
