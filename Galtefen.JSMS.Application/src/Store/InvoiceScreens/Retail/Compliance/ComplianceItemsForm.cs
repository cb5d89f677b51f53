/*
 * Queries an invoice's active compliance events through a unit of work opened from was, then
 * stacks one line control per event down the scroll area, showing lblNone when there are none. The
 * unit of work stays open while the form is shown and is disposed when it closes.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model.Compliance;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Compliance;

/// <summary>
/// The compliance events of an invoice (the active ones, in the order they were triggered), each
/// as a ComplianceItemGridLine where a warning can be resolved.
/// </summary>
public partial class ComplianceItemsForm : BaseForm
{
    private readonly UnitOfWork _uow;

    public ComplianceItemsForm(AppSession was, int invoiceId)
    {
        InitializeComponent();
        _uow = was.BeginUnitOfWork();
        var events = _uow.Query<ComplianceEvent>().Where(ev => ev.Invoice.id == invoiceId && ev.IsActive).OrderBy(ev => ev.TriggeredDate).ToList();
        lblNone.Visible = events.Count == 0;
        var top = 0;
        foreach (var complianceEvent in events)
        {
            // Subtracting the scroll bar width leaves room for the vertical scroll bar once the
            // lines overflow the area.
            var line = new ComplianceItemGridLine { ComplianceEvent = complianceEvent, Location = new System.Drawing.Point(0, top), Width = scrollItems.ClientSize.Width - SystemInformation.VerticalScrollBarWidth, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            scrollItems.Controls.Add(line);
            // Each line starts 4 pixels below the previous one: with 50-pixel lines, the tops are
            // 0, 54 and 108.
            top += line.Height + 4;
        }
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        // This ends the unit of work opened in the constructor, which the loaded events came from.
        _uow.Dispose();
        base.OnFormClosed(e);
    }
}
