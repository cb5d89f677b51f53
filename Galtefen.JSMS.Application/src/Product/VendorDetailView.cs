/*
 * Edits one ProductVendor inside a unit of work that the form opens when it is constructed and
 * disposes when it is disposed. After construction, either createNew or loadVendor decides which
 * vendor the xpCVendor collection holds. loadVendor then binds the child grids to that vendor's
 * addresses, phone numbers and shipping addresses, and to query results for its purchase orders,
 * received orders and returns. Save, delete and navigation handlers all work on that same unit of
 * work and the current vendor. Navigation offers to save, clears the grids and then asks the base
 * form to move to another record.
 */
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.Interface.Big;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Galtefen.JSMS.Business.Constants;
using System.Linq;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Product
{
    public partial class VendorDetailView : DetailViewBaseForm
    {
        /// <summary>
        /// Vendor currently shown. It stays null until createNew or loadVendor runs, and the save,
        /// delete and address/phone handlers dereference it.
        /// </summary>
        private ProductVendor _vendor;
        /// <summary>
        /// Every query, new child object and edit made by this form goes through this unit of work.
        /// Nothing reaches the database until SaveChanges or the delete handler calls
        /// CommitChanges.
        /// </summary>
        private UnitOfWork _uow;
        /// <summary>
        /// Used to open units of work and to read the system setting that controls the phone mask.
        /// </summary>
        private AppSession _was;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControl ProductDetailViewConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.Xpo.XPCollection xpCVendor;
        private DevExpress.Xpo.XPCollection xpCAddressType;
        private DevExpress.Xpo.XPCollection xpCCity;
        private DevExpress.Xpo.XPCollection xpCState;
        private DevExpress.Xpo.XPCollection xpCPhoneType;
        private DevExpress.XtraBars.BarButtonItem btnPrev;
        private DevExpress.XtraBars.BarButtonItem btnNext;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraGrid.GridControl gcPOs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPOs;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colmodifiedTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colcreatedTime;
        private DevExpress.XtraGrid.Columns.GridColumn colcomments;
        private DevExpress.XtraGrid.Columns.GridColumn colstatusAsInt;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn colname;
        private DevExpress.XtraGrid.Columns.GridColumn colpoNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colorderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colstatus;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraGrid.GridControl gcPhone;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPhones;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colnumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn layoutViewColumn2;
        private Galtefen.JSMS.Application.Framework.Controls.RepositoryItemObjLookupEdit repositoryItemObjLookupEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraLayout.LayoutControlItem lciPhone;
        private DevExpress.XtraGrid.GridControl gcAddress;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colfullAddress;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colprimary;
        private Galtefen.JSMS.Application.Framework.Controls.RepositoryItemObjLookupEdit repositoryItemObjLookupEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton sbAddressDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SimpleButton sbPhoneAdd;
        private DevExpress.XtraEditors.SimpleButton sbPhoneDelete;
        private DevExpress.XtraEditors.SimpleButton sbAddressAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlGroup lcgEDI;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.GridControl gcRTVs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRTVs;
        private DevExpress.XtraGrid.Columns.GridColumn colbillDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colinvoiceNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colroNumber1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private DevExpress.XtraGrid.GridControl gcROs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvROs;
        private DevExpress.XtraGrid.Columns.GridColumn colbillDate;
        private DevExpress.XtraGrid.Columns.GridColumn colinvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colroNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlItem lciReturnToVendors;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlItem lciROGrid;
        private DevExpress.XtraEditors.TextEdit txtLinearInch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.TextEdit txtCloudVendorCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private Galtefen.JSMS.Application.Framework.Controls.RepositoryItemObjLookupEdit repositoryItemObjLookupEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem lciPhone1;
        private DevExpress.XtraGrid.Columns.GridColumn colEdiAddressCode;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.CheckEdit chkSendDataToBig;
        private DevExpress.XtraLayout.LayoutControlItem lciBigCheckEnabled;
        private DevExpress.XtraLayout.LayoutControlItem lciBigVendorCode;
        private DevExpress.XtraEditors.CheckEdit chkShopify;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private List<XPCollection> _editList = new List<XPCollection>();

        /// <summary>
        /// The unit of work is opened before InitializeControls, because that method queries it for
        /// the Big interface settings.
        /// </summary>
        public VendorDetailView(AppSession currentSession) : base(currentSession)
        {
            _uow = currentSession.BeginUnitOfWork();
            _was = currentSession;
            InitializeComponent();
            InitializeControls();

        }

        /// <summary>
        /// Registers the lookup collections through manageDataSource. It then shows or hides the
        /// Big interface check box and vendor code from the settings row with the lowest id.
        /// </summary>
        private void InitializeControls()
        {
            this.manageDataSource(xpCCity);
            this.manageDataSource(xpCState);
            this.manageDataSource(xpCPhoneType);
            this.manageDataSource(xpCAddressType);

            _editList.Add(this.xpCVendor);

            // OrderBy on id followed by FirstOrDefault picks the lowest-id row, or null when the
            // table is empty. With rows of id 3 and 7, row 3 decides.
            BigInterfaceSettings bigSettings = _uow.Query<BigInterfaceSettings>().OrderBy(i => i.id).FirstOrDefault();

            // Both a missing settings row and a disabled one hide the two Big items.
            if(bigSettings != null && bigSettings.Enabled)
            {
                lciBigCheckEnabled.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciBigVendorCode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            } else
            {
                lciBigCheckEnabled.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciBigVendorCode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Returns a new, uncommitted vendor created in this form's unit of work.
        /// </summary>
        public ProductVendor createNew()
        {
            // Changed objects are reloaded first, so unsaved edits to other objects in this unit
            // of work are not carried over to the new vendor.
            _uow.ReloadChangedObjects();
            _vendor = new ProductVendor(_uow);
            // With loading turned off and the criteria cleared, the collection does not fetch rows
            // from the database. It holds only the new vendor added below.
            xpCVendor.LoadingEnabled = false;
            xpCVendor.CriteriaString = "";
            xpCVendor.Add(_vendor);

            return _vendor;
        }

        /// <summary>
        /// Forwards the base form's selection to loadVendor, cast with as to ProductVendor.
        /// </summary>
        public override void selectionChanged(object newSelection)
        {
            this.loadVendor(newSelection as ProductVendor);
        }

        /// <summary>
        /// Switches the form to another vendor. The grids are unbound first so they stop showing
        /// the previous vendor's collections. Changed objects are then reloaded, which replaces
        /// uncommitted values with stored ones. RefreshParent runs while _vendor still refers to
        /// the previous vendor, so that record is refreshed in the caller's session before the new
        /// one is loaded.
        /// </summary>
        public void loadVendor(ProductVendor vendor)
        {
            this.unbindGrids();
            _uow.ReloadChangedObjects();
            this.RefreshParent();
            // TransformExpression turns the lambda into XPO criteria, so the filter runs in the
            // query. For a vendor with id 42 the collection loads only the row whose id equals 42.
            this.xpCVendor.Criteria = new XPQuery<ProductVendor>(_uow).TransformExpression(p => p.id == vendor.id);
            this.xpCVendor.LoadingEnabled = true;
            this.xpCVendor.Load();
            // The criteria match on id, and the code takes the first loaded row as the vendor.
            _vendor = this.xpCVendor[0] as ProductVendor;

            SetItemLoadedProperties();
        }


        /// <summary>
        /// The address, phone and shipping address grids are bound to the vendor's live
        /// collections. The order grids get ToList snapshots, which do not follow later changes
        /// until the vendor is loaded again.
        /// </summary>
        private void SetItemLoadedProperties()
        {

            this.gcAddress.DataSource = _vendor.addresses;
            this.gcPhone.DataSource = _vendor.phoneNumbers;
            this.gridControl1.DataSource = _vendor.ShippingAddresses;

            // An exception from any of the three order queries is swallowed. Grids not yet
            // assigned keep the null data source that unbindGrids set.
            try
            {
                this.gcPOs.DataSource = _uow.Query<PurchaseOrder>().Where(po => po.vendor.id == _vendor.id).ToList();
                // Received orders are split by type: ReturnToVendor rows go to gcRTVs and Regular
                // rows go to gcROs.
                this.gcRTVs.DataSource = _uow.Query<ReceivedOrder>().Where(ro => ro.vendor.id == _vendor.id && ro.type == Galtefen.Charm.Objects.Specs.Store.Inventory.ReceivedOrderType.ReturnToVendor).ToList();
                this.gcROs.DataSource = _uow.Query<ReceivedOrder>().Where(ro => ro.vendor.id == _vendor.id && ro.type == Galtefen.Charm.Objects.Specs.Store.Inventory.ReceivedOrderType.Regular).ToList();
            }
            catch
            {
            }

            // The phone mask is removed only when the setting is non-empty and converts to false.
            // "False" turns the mask off, while an empty value or "True" keeps the designed mask.
            // Convert.ToBoolean throws for text other than true or false.
            if (!string.IsNullOrEmpty(_was.settings.system[SettingKeys.skFormatUSPhone]) && !Convert.ToBoolean(_was.settings.system[SettingKeys.skFormatUSPhone]))
            {
                this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = false;
                this.repositoryItemTextEdit1.Mask.EditMask = "";
                this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            }
        }

        /// <summary>
        /// Reloads the current vendor in RefreshSession, so a list held in that session shows the
        /// stored values. It does nothing when no vendor is loaded yet, when RefreshSession is
        /// unset, or when that session has no vendor with the same id.
        /// </summary>
        private void RefreshParent()
        {
            if (_vendor == null) return;
            if (this.RefreshSession == null) return;
            ProductVendor parent = this.RefreshSession.Query<ProductVendor>().FirstOrDefault(pr => pr.id == _vendor.id);
            if (parent != null)
            {
                this.RefreshSession.Reload(parent);
            }
        }

        /// <summary>
        /// Clears all six grids. loadVendor and the navigation handlers call this before the vendor
        /// changes.
        /// </summary>
        private void unbindGrids()
        {
            this.gcAddress.DataSource = null;
            this.gcPhone.DataSource = null;
            this.gcPOs.DataSource = null;  
            this.gcROs.DataSource = null;
            this.gcRTVs.DataSource = null;
            this.gridControl1.DataSource = null;
        }

        /// <summary>
        /// Assigned by the code that opens this form. While it stays null, RefreshParent returns
        /// without doing anything.
        /// </summary>
        public Session RefreshSession
        {
            get;
            set;
        }
        

        #region Toolbar

        /// <summary>
        /// EndEdit runs first so a value still held in an editor reaches the vendor before commit.
        /// The commit writes everything pending in the unit of work, including addresses and phone
        /// numbers added or removed through the grids' buttons.
        /// </summary>
        void SaveChanges(bool closeForm)
        {
            this.EndEdit(xpCVendor);
            _vendor.modifiedTime = System.DateTime.Now;
            _uow.CommitChanges();
            if (closeForm) this.Close();
        }

        /// <summary>
        /// Saves the vendor and closes the form.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            SaveChanges(true);
        }

        /// <summary>
        /// The vendor is deleted only after the user confirms and canDelete returns true. The
        /// commit also writes any other pending edits in the unit of work. If canDelete returns
        /// false, nothing is deleted and the form stays open.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("Do you wish to Delete this Vendor?", "Delete Vendor?", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                if (_vendor.canDelete())
                {
                    _vendor.Delete();
                    _uow.CommitChanges();
                    this.Close();
                }
                else
                {
                    XtraMessageBox.Show("This Vendor Cannot be Deleted because it has existing referenced Product or Web Product Records.", "Cannot Delete Vendor", MessageBoxButtons.OK);
                }
            }
        }

        #endregion

        /// <summary>
        /// The toolbar save reuses the same path. The null event arguments do not matter because
        /// simpleButton1_Click ignores both parameters.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.simpleButton1_Click(this, null);
        }
        
        /// <summary>
        /// The save prompt appears only when the unit of work reports InTransaction. If the user
        /// answers No, nothing is rolled back here, and the pending changes stay in the unit of
        /// work until the next loadVendor reloads changed objects.
        /// </summary>
        private void btnNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_uow.InTransaction)
            {
                if (XtraMessageBox.Show("Do you wish to save your changes?", "You've made changes", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.SaveChanges(false);
                }
            }
            // The grids are cleared before the base form moves, so they do not keep showing the
            // old vendor's data while the move happens.
            this.unbindGrids();
            this.onRequestMoveNext();
        }
        
        /// <summary>
        /// EndEdit runs before the InTransaction check, so a value still being typed is pushed into
        /// the vendor first and can be saved by the prompt.
        /// </summary>
        private void btnPrev_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.EndEdit(xpCVendor);
            if (_uow.InTransaction)
            {
                if (XtraMessageBox.Show("Do you wish to save your changes?", "You've made changes", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.SaveChanges(false);
                }
            }
            this.unbindGrids();
            this.onRequestMovePrev();
        }

        /// <summary>
        /// Rebinds the address and phone grids to ToList copies so they show the current collection
        /// contents after an add or remove. After this call the grids hold copies, not the live
        /// collections.
        /// </summary>
        private void reloadAddresses()
        {
            this.gcAddress.DataSource = _vendor.addresses.ToList();
            gcPhone.DataSource = _vendor.phoneNumbers.ToList();
        }

        /// <summary>
        /// The address is created in the form's unit of work before the dialog opens. It is
        /// attached to the vendor only when the dialog returns OK. The grids are refreshed whatever
        /// the dialog result, and nothing is committed until a save.
        /// </summary>
        private void sbAddressAdd_Click(object sender, EventArgs e)
        {
            ProductVendorAddress address = new ProductVendorAddress(_uow);
            using (AddressDetailEditForm detailForm = new AddressDetailEditForm(_uow, address, _was))
            {
                if (detailForm.ShowDialog() == DialogResult.OK)
                {
                    _vendor.addresses.Add(address);
                }
                this.reloadAddresses();
            }
        }

        /// <summary>
        /// Returns the row under the focused handle cast to ProductVendorAddress. The result is
        /// null when the focused row is not an address.
        /// </summary>
        private ProductVendorAddress getFocusedAddressRow()
        {
            return gvAddress.GetRow(gvAddress.FocusedRowHandle) as ProductVendorAddress;
        }

        /// <summary>
        /// Removing the address only changes the vendor's collection in the unit of work. The
        /// database changes on the next save.
        /// </summary>
        private void sbAddressDelete_Click(object sender, EventArgs e)
        {
            ProductVendorAddress address = getFocusedAddressRow();
            _vendor.addresses.Remove(address);

            this.reloadAddresses();
        }
        
        /// <summary>
        /// The edit form receives the unit of work, a null phone number and the vendor. The grids
        /// are refreshed after the dialog closes, whatever its result.
        /// </summary>
        private void sbPhoneAdd_Click(object sender, EventArgs e)
        {
            using (PhoneNumberEditForm detailForm = new PhoneNumberEditForm(_uow, null, _was, _vendor))
            {
                detailForm.ShowDialog();
                this.reloadAddresses();
            }
        }
        
        /// <summary>
        /// As with addresses, the removal stays pending in the unit of work until a save commits
        /// it.
        /// </summary>
        private void sbPhoneDelete_Click(object sender, EventArgs e)
        {
            ProductVendorPhoneNumber phone = getFocusedPhoneRow();
            _vendor.phoneNumbers.Remove(phone);
            this.reloadAddresses();
        }
        
        private ProductVendorPhoneNumber getFocusedPhoneRow()
        {
            return gvPhones.GetRow(gvPhones.FocusedRowHandle) as ProductVendorPhoneNumber;
        }
        
        /// <summary>
        /// Supplies the session to the vendor collection, so loading and adding work in this form's
        /// unit of work. If the unit of work is null, one is opened from the app session first.
        /// </summary>
        private void xpCVendor_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            if (_uow == null)
            {
                _uow = _was.BeginUnitOfWork();
            }
            e.Session = _uow;
        }

        /// <summary>
        /// The unit of work is disposed after the designer components. Changes that were not
        /// committed are not written by this method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _uow != null)
            {
                _uow.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
