/*
 * Shows up to three buttons, one per controllable cash drawer, and opens the drawer whose button
 * is clicked. The constructor loads the drawers through a unit of work that is disposed when the
 * form closes, and stores each drawer in its button's Tag. The single click handler, shared by all
 * three buttons, reads the drawer back from the sender's Tag.
 */
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;
using System.Windows.Forms;


namespace Galtefen.JSMS.Application.TabControls.Popups
{
    public partial class CashDrawerOpenPopup :
        BaseForm
    {
        private DevExpress.Xpo.UnitOfWork _uow;
        private IAppSession _appSession;
        private CashDrawer[] _drawers;
        public CashDrawerOpenPopup(IAppSession appSession)
        {
            _appSession = appSession;
            _uow = appSession.BeginUnitOfWork();

            InitializeComponent();
            this.FormClosed += (s, args) => _uow.Dispose();
            // Sorting by name fills the buttons in a stable order. With five drawers only the
            // first three get buttons, and with none every button stays hidden.
            _drawers = _uow.Query<CashDrawer>().Where(cd => cd.IsControllable).OrderBy(cd => cd.Name).ToArray();
            this.sbDrawer1.Visible = false;
            this.sbDrawer2.Visible = false;
            this.sbDrawer3.Visible = false;
            if (_drawers.Length > 0)
            {
                this.sbDrawer1.Text = _drawers[0].Name;
                this.sbDrawer1.Tag = _drawers[0];
                this.sbDrawer1.Visible = true;
            }
            if (_drawers.Length > 1)
            {
                this.sbDrawer2.Text = _drawers[1].Name;
                this.sbDrawer2.Tag = _drawers[1];
                this.sbDrawer2.Visible = true;
            }
            if (_drawers.Length > 2)
            {

                this.sbDrawer3.Text = _drawers[2].Name;
                this.sbDrawer3.Tag = _drawers[2];
                this.sbDrawer3.Visible = true;
            }
        }

        private void sbDrawer1_Click(object sender, EventArgs e)
        {
            CashDrawer cd = (sender as SimpleButton).Tag as CashDrawer;
            try
            {
                // A failure to open is shown to the user, and the popup closes either way.
                cd.OpenDrawer();
            }
            catch (Exception e1)
            {
                XtraMessageBox.Show(e1.Message);
            }

            this.Close();
        }
    }
}
