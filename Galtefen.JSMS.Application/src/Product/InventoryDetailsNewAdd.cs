/*
 * Dialog that gathers an inventory task's type, sales associate, location and vendor through a
 * view model bound in the designer, checks them when the accept button is clicked, and saves a new
 * InventoryTask. The lookup collections get their session from ResolveSession, which hands them
 * the same unit of work the task is created in. On success the saved task is exposed through
 * NewTask and DialogResult becomes OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.Helpers;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Application.Inventory.InventoryRun;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Galtefen.JSMS.Application.Controls.BaseForms;
using InventoryTaskType = Galtefen.JSMS.Business.Model.InventoryTaskType;
using InventoryTaskStatus = Galtefen.JSMS.Business.Model.InventoryTaskStatus;

namespace Galtefen.JSMS.Application.Product
{
    public partial class InventoryDetailsNewAdd : BaseForm
    {
        /// <summary>
        /// Unit of work shared by the lookup collections and the new task, opened in the
        /// constructor or in ResolveSession if still null.
        /// </summary>
        DevExpress.Xpo.UnitOfWork _uow;
        AppSession _appSession;
        InventoryTaskDetailsNewAddViewModel _model;

        public InventoryTask NewTask { get; set; }

        public InventoryDetailsNewAdd(AppSession s)
        {
            _appSession = s;
            _uow = s.BeginUnitOfWork();
            _model = new InventoryTaskDetailsNewAddViewModel();

            // The unit of work is opened before InitializeComponent, so ResolveSession normally
            // finds it already set.
            InitializeComponent();

            // Replaces the design-time type with the live model so editor changes reach _model.
            bsViewModel.DataSource = _model;
            _model.PropertyChanged += new PropertyChangedEventHandler(ModelPropertyChanged);
            
        }

        void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs on every property change; the vendor editor is shown only for Scheduled tasks.
            lciVendor.ContentVisible = _model.TaskType == InventoryTaskType.Scheduled;
        }

        void simpleButton1_Click(object sender, EventArgs e)
        {
            if (_model.TaskType == InventoryTaskType.None)
            {
                XtraMessageBox.Show(InventoryRunResources.InventoryRun_Please_Select_an_Inventory_Task_type);
                return;
            }

            if(_model.SalesAssociate == null)
            {
                XtraMessageBox.Show(InventoryRunResources.InventoryTaskDetailNew_PleaseSelectSalesAssociate);
                return;
            }

            // Audit tasks need a location; any other type needs a location, a vendor, or both.
            if (_model.TaskType == InventoryTaskType.Audit)
            {
                if(_model.Location == null)
                {
                    XtraMessageBox.Show(InventoryRunResources.InventoryTaskDetailNew_ALocationIsRequired);
                    return;
                }
            }
            else
            {
                if(_model.Location == null && _model.Vendor == null)
                {
                    XtraMessageBox.Show(InventoryRunResources.InventoryTaskDetailNew_VendorLocationMustSelect);
                    return;
                }
            }

            var t = new InventoryTask(_uow);
            t.AssignedUser = _model.SalesAssociate;
            t.Type = _model.TaskType;
            t.CreatedDate = DateTime.Now;
            
            t.Location = _model.Location;
            t.Vendor = _model.Vendor;
            t.Status = InventoryTaskStatus.Created;

            // The title joins location, vendor and user parts in that order, each from a resource
            // format; a null part is skipped.
            t.Title = "";
            if (t.Location != null)
            {
                t.Title = string.Format(InventoryRunResources.InventoryTaskDetail_Location, t.Location.description);
            }

            if (t.Vendor != null)
            {
                t.Title += string.Format(InventoryRunResources.InventoryTaskDetail_Vendor, t.Vendor.name);
            }

            if (t.AssignedUser != null)
            {
                t.Title += string.Format(InventoryRunResources.InventoryTaskDetail_User, t.AssignedUser.Name);
            }
            
            // Initialize runs before CommitChanges, so whatever it changes is saved in the same
            // commit.
            t.Initialize();
            _uow.CommitChanges();

            NewTask = t;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        void ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            // Opens a unit of work if none exists yet, so every collection gets the same session.
            if (_uow == null)
            {
                _uow = _appSession.BeginUnitOfWork();
            }
            e.Session = _uow;
        }
    }
}
