// Stand-in support: Mono's WinForms reads a bound control property back from its data source only
// when the control itself pushes a value, where .NET reads it again whenever the source item raises
// PropertyChanged. XtraForm and XtraUserControl re-read their controls' bindings on those events
// when they load, so view models drive their screens as on .NET.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    internal static class BindingRefresh
    {
        static readonly ConditionalWeakTable<Binding, object> Hooked = new ConditionalWeakTable<Binding, object>();

        public static void Attach(Control root)
        {
            foreach (Binding b in root.DataBindings) Hook(b);
            foreach (Control c in root.Controls) Attach(c);
        }

        static void Hook(Binding b)
        {
            if (Hooked.TryGetValue(b, out _)) return;
            Hooked.Add(b, null);
            // An empty editor gives a reference-type (or Nullable) member null, as .NET does; Mono's binding
            // gives DBNull, which such a member refuses, so the editor failed validation and its form could
            // not be closed.
            var member = b.BindingManagerBase?.GetItemProperties()?.Find(b.BindingMemberInfo.BindingField, true);
            if (member != null && b.DataSourceNullValue == DBNull.Value && (!member.PropertyType.IsValueType || Nullable.GetUnderlyingType(member.PropertyType) != null))
                b.DataSourceNullValue = null;
            INotifyPropertyChanged item = null;
            PropertyChangedEventHandler changed = (s, e) =>
            {
                if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != b.BindingMemberInfo.BindingField) return;
                var control = b.Control;
                if (control == null || control.IsDisposed) return;
                if (control.InvokeRequired) control.BeginInvoke(new Action(() => Read(b)));
                else Read(b);
            };
            Action follow = () =>
            {
                if (item != null) item.PropertyChanged -= changed;
                item = (b.DataSource is BindingSource bs ? bs.Current : b.DataSource) as INotifyPropertyChanged;
                if (item != null) item.PropertyChanged += changed;
            };
            follow();
            if (b.DataSource is BindingSource source)
            {
                source.CurrentChanged += (s, e) => follow();
                source.DataSourceChanged += (s, e) => follow();
            }
        }

        // A value the control can't take is left as it is, as .NET reports it through BindingComplete.
        static void Read(Binding b)
        {
            try { b.ReadValue(); }
            catch (Exception) { }
        }
    }
}
