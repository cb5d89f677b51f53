using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages
{
    /// <summary>
    /// Base of the settings pages: each page edits through its own unit of work, the system
    /// settings (SettingsManager, SystemSettingsRepository), and is asked before it is left whether
    /// its changes are saved.
    /// </summary>
    public class BaseSystemSettingPropertyPage : XtraUserControl, IPropertyPage
    {
        /// <summary>The layout control that the converted pages' designers fill.</summary>
        protected LayoutControl BaseSystemSettingPropertyPagelayoutControl1ConvertedLayout;

        /// <summary>The page's header strip, which the pages' designers place.</summary>
        protected PanelControl panelControl2;

        public BaseSystemSettingPropertyPage()
        {
            panelControl2 = new PanelControl { Name = "panelControl2", Dock = DockStyle.Top, Height = 8 };
            Controls.Add(panelControl2);
        }

        public BaseSystemSettingPropertyPage(IAppSession appSession) : this()
        {
            AppSession = appSession;
            UnitOfWork = appSession.BeginUnitOfWork();
            SettingsManager = appSession.settings.system;
            SystemSettingsRepository = new SystemSettingsRepository(UnitOfWork);
        }

        protected IAppSession AppSession { get; }

        protected UnitOfWork UnitOfWork { get; }

        protected SettingsManager SettingsManager { get; }

        protected SystemSettingsRepository SystemSettingsRepository { get; }

        /// <summary>
        /// Unsaved changes of the page's unit of work are saved (Yes) or dropped (No); Cancel keeps
        /// the page.
        /// </summary>
        public virtual bool CanClose()
        {
            // A unit of work is always in its transaction, so the question is asked only when it
            // holds objects to save or delete.
            if (UnitOfWork == null || (UnitOfWork.GetObjectsToSave().Count == 0 && UnitOfWork.GetObjectsToDelete().Count == 0))
            {
                return true;
            }
            switch (XtraMessageBox.Show("Do you wish to save your changes?", "You've made changes", MessageBoxButtons.YesNoCancel))
            {
                case DialogResult.Yes:
                    UnitOfWork.CommitChanges();
                    return true;
                case DialogResult.No:
                    UnitOfWork.RollbackTransaction();
                    return true;
                default:
                    return false;
            }
        }
    }
}
