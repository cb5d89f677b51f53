using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Customer.DetailView
{
    /// <summary>
    /// Edits one life event (milestone) of a customer: its date and what it is, picked from the
    /// event types or typed. OK keeps the values in the caller's nested unit of work.
    /// </summary>
    public partial class LifeEventsView : BaseForm
    {
        private readonly AppSession _was;
        private readonly CustomerMilestone _milestone;

        public LifeEventsView(AppSession was, CustomerMilestone milestone)
        {
            _was = was;
            _milestone = milestone;
            InitializeComponent();
            foreach (var eventType in _milestone.Session.Query<EventType>().OrderBy(t => t.description))
            {
                cbEvent.Properties.Items.Add(eventType.description);
            }
            dtDate.EditValue = _milestone.MilestoneDate == DateTime.MinValue ? DateTime.Today : _milestone.MilestoneDate;
            cbEvent.Text = _milestone.Notes;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dtDate.EditValue == null || string.IsNullOrWhiteSpace(cbEvent.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Enter the date and the event.", Text);
                return;
            }
            _milestone.MilestoneDate = Convert.ToDateTime(dtDate.EditValue);
            _milestone.Notes = cbEvent.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
