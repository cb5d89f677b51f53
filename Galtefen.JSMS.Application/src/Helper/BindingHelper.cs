using System.Windows.Forms;
using DevExpress.XtraBars;
using Galtefen.JSMS.Business.Infrastructure;

namespace Galtefen.JSMS.Application.Helper
{
    /// <summary>
    /// Binds an editor's property to a view model's property, and enables a command from the
    /// answer of a "can I do this" check.
    /// </summary>
    public static class BindingHelper
    {
        /// <summary>Two-way binding, written back to the source as the value changes.</summary>
        public static Binding BindTo(this Control control, string controlProperty, object dataSource, string dataMember)
        {
            return control.DataBindings.Add(controlProperty, dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>Enables the item when the operation can be done; the reason it can't is its hint.</summary>
        public static void SetEnabledFromState(this BarItem item, CanDoOperationState state)
        {
            item.Enabled = state.CanDo;
            item.Hint = state.CanDo ? null : state.Reason;
        }
    }
}
