using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls;

namespace Galtefen.JSMS.Application.Lists;

/// <summary>
/// The Customers tab's customer list: the customers whose name, e-mail or company contain the
/// text searched for (all of them before a search), for the quick look and the detail screen.
/// </summary>
public class CustomerListView : BaseListViewControl
{
    private readonly JSMSGridControl gcCustomers;
    private readonly GridView gvCustomers;

    public CustomerListView()
    {
        gcCustomers = new JSMSGridControl { Name = "gcCustomers", Dock = DockStyle.Fill };
        gvCustomers = new GridView { Name = "gvCustomers" };
        gcCustomers.MainView = gvCustomers;
        gvCustomers.OptionsBehavior.Editable = false;
        foreach (var (field, caption) in new[] { ("lastName", "Last Name"), ("firstName", "First Name"), ("company", "Company"), ("email", "E-mail"), ("ClientId", "Client Id") })
        {
            gvCustomers.Columns.Add(new GridColumn { FieldName = field, Caption = caption, Visible = true });
        }
        Controls.Add(gcCustomers);
        gcCustomers.BringToFront();
    }

    protected override void onAppSessionSet()
    {
        base.onAppSessionSet();
        if (was == null || dataSource != null)
        {
            return;
        }
        dataSource = new XPCollection(was.BeginUnitOfWork(), typeof(Business.Model.Customer));
        dataSource.Sorting.Add(new SortProperty("lastName", DevExpress.Xpo.DB.SortingDirection.Ascending));
        manageGrid(gcCustomers);
    }

    /// <summary>Lists the customers whose last or first name, e-mail, company or client id contain the text; an empty text lists all.</summary>
    public void search(string text)
    {
        dataSource.Criteria = string.IsNullOrWhiteSpace(text)
            ? null
            : CriteriaOperator.Parse("Contains([lastName], ?) Or Contains([firstName], ?) Or Contains([email], ?) Or Contains([company], ?) Or Contains([ClientId], ?)", text, text, text, text, text);
        refreshData();
        selectedItem = gvCustomers.GetRow(gvCustomers.FocusedRowHandle);
    }
}
