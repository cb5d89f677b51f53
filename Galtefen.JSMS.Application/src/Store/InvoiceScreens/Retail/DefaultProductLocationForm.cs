/*
 * Modal dialog that asks the user to pick a product location from those RefManager returns and
 * hands the choice to an InvoiceManager. setDefaultLocation opens it, and the accept button turns
 * the picked id back into a ProductLocation before closing with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;
using Galtefen.JSMS.Services;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    public partial class DefaultProductLocationForm : BaseForm
    {
        AppSession _was;

        public ProductLocation SelectedLocation { get; set; }
        RefManager _mgr;
        public DefaultProductLocationForm(AppSession was)
        {
            _was = was;
            InitializeComponent();

            
            _mgr = new RefManager(_was);
            // Per the designer settings, the lookup shows each location's description and keeps
            // its id as EditValue.
            lkProductLocation.Properties.DataSource = _mgr.GetAllLocations();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (lkProductLocation.EditValue != null)
            {
                // The location list is fetched again and matched on the id. If nothing matches,
                // SelectedLocation is null but the dialog still closes with OK.
                SelectedLocation =
                    _mgr.GetAllLocations().FirstOrDefault(pl => pl.id == Convert.ToInt32(lkProductLocation.EditValue));

                // Setting DialogResult on a modal form closes it and makes ShowDialog return that
                // value.
                DialogResult = DialogResult.OK;
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please Select A Value.");
            }
        }


        public static bool setDefaultLocation(InvoiceManager im)
        {

            var frm = new DefaultProductLocationForm(im.appSession);
            var ret = frm.ShowDialog();
            frm.Dispose();
            // SelectedLocation is still readable after Dispose because it is a plain
            // auto-property. Any result other than OK leaves currentLocation unchanged and returns
            // false.
            if (ret == DialogResult.OK)
            {
                im.currentLocation = frm.SelectedLocation;
                return true;
            }

            return false;
        }
    }
}
