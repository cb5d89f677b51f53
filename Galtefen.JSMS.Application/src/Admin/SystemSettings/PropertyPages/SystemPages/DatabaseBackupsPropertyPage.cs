/*
 * Binds the database backup editors built in InitializeComponent to a DatabaseBackupsViewModel
 * created on the page's settings manager. Five time span editors, the folder text, the days spin
 * and the zip check each bind their EditValue to one view model property. Formatting is enabled
 * for the time spans and the days, and off for the folder and the zip flag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Database backups page: the backup schedule that BackupScheduleSettingsRepository reads, the backup folder and how long backups are kept.
    /// </summary>
    public partial class DatabaseBackupsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly DatabaseBackupsViewModel _vm;

        public DatabaseBackupsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new DatabaseBackupsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            tsFullBackupEvery.DataBindings.Add("EditValue", _vm, "FullBackupEvery", true, DataSourceUpdateMode.OnPropertyChanged);
            // The "At" editors hold times of day that the designer labels as UTC, while the
            // "Every" editors hold intervals, so both use TimeSpanEdit with different meanings.
            tsFullBackupAt.DataBindings.Add("EditValue", _vm, "FullBackupAt", true, DataSourceUpdateMode.OnPropertyChanged);
            tsIncrementalEvery.DataBindings.Add("EditValue", _vm, "IncrementalEvery", true, DataSourceUpdateMode.OnPropertyChanged);
            tsIncrementalAt.DataBindings.Add("EditValue", _vm, "IncrementalAt", true, DataSourceUpdateMode.OnPropertyChanged);
            tsTransactionLogEvery.DataBindings.Add("EditValue", _vm, "TransactionLogEvery", true, DataSourceUpdateMode.OnPropertyChanged);
            txtFolder.DataBindings.Add("EditValue", _vm, "Folder", false, DataSourceUpdateMode.OnPropertyChanged);
            spDaysToKeep.DataBindings.Add("EditValue", _vm, "DaysToKeep", true, DataSourceUpdateMode.OnPropertyChanged);
            ckZipFiles.DataBindings.Add("EditValue", _vm, "ZipFiles", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
