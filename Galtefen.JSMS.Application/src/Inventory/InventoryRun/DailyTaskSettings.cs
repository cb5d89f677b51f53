/*
 * Lets the user edit the inventory task settings stored in the row with id 1. Load opens a unit of
 * work and copies two of that row's values into the editors. OK writes them back and commits.
 * Closing the form by any path disposes the unit of work.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Application.Properties;

namespace Galtefen.JSMS.Application.Inventory.InventoryRun
{
    public partial class DailyTaskSettings : BaseForm
    {
        private readonly AppSession _AppSession;
        private DevExpress.Xpo.UnitOfWork _uow;
        private InventoryTaskSettings _settings;

        public DailyTaskSettings(AppSession AppSession)
        {
            _AppSession = AppSession;
            InitializeComponent();
        }

        /// <summary>
        /// This unit of work stays open until the form closes; OK commits it first. Cancel closes the form without
        /// committing.
        /// </summary>
        private void DailyRunSettings_Load(object sender, EventArgs e)
        {
            _uow = _AppSession.BeginUnitOfWork();
            // First throws if no InventoryTaskSettings row has id 1.
            _settings = _uow.Query<InventoryTaskSettings>().First(s => s.id == 1);

            txtNumToInclude.EditValue = _settings.NumOldestToInclude;
            ckAlwaysInclude.Checked = _settings.IncludeOldestOnEmptyDaily;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null EditValue into 0.
            _settings.NumOldestToInclude = Convert.ToInt32(txtNumToInclude.EditValue);
            _settings.IncludeOldestOnEmptyDaily = ckAlwaysInclude.Checked;
            _uow.CommitChanges();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Disposing here rather than in the button handlers means Cancel and every other way
            // of closing also release the unit of work. Setting the field to null keeps a second
            // close from disposing it again.
            if (_uow != null)
            {
                _uow.Dispose();
                _uow = null;
            }
        }
    }
}
