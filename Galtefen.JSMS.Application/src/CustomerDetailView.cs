/*
 * Edits one customer in a DevExpress WinForms detail form backed by XPO. A single unit of work,
 * begun in the constructor, holds the customer and the objects the form creates, so edits, new
 * addresses and deletions stay pending until it is committed. Each load path sets criteria on
 * xpCollectionMain, loads it, takes row 0 as _customer, then fills the phone box, price level,
 * tabs and grids from that object. Grids are unbound first and rebound from copied lists. Save,
 * delete, merge and address handlers either commit or open dialogs on the same unit of work, then
 * reload the grids or the whole customer so the screen matches it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.Xpo;
using Galtefen.Charm.Objects;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Business;
using SecDefs = Galtefen.JSMS.Business.Services.Framework.Services.SecDefs;
using AppSession = Galtefen.JSMS.Business.Services.Framework.Services.Security.AppSession;
namespace Galtefen.JSMS.Application.Customer.DetailView {
	public partial class CustomerDetailView : DetailViewBaseForm {

		#region Declarations
		/// <summary>
		/// One unit of work for the form's whole life. Loads, createNew, address dialogs, the merge
		/// form, save and delete all run in it, so pending changes made through the form are
		/// written only when it is committed.
		/// </summary>
		private UnitOfWork _uow;
		/// <summary>
		/// Taken from row 0 of xpCollectionMain after each load, or created by createNew. Handlers
		/// use it without a null check, so a customer must be loaded before toolbar or address
		/// buttons are used.
		/// </summary>
		private Business.Model.Customer _customer;
		bool _canSave = false;
		bool _notDeleted = true;
		public string CustomerEmail { get; set; }
		/// <summary>
		/// A session held elsewhere whose copy of the customer RefreshParent reloads; while null,
		/// that refresh is skipped.
		/// </summary>
		public DevExpress.Xpo.Session RefreshSession { get; set; }
		/// <summary>
		/// InitializeControls adds only xpCollectionMain to this list.
		/// </summary>
		List<XPCollection> _editList = new List<XPCollection>();

		private LayoutControl lcEvents;
		private LayoutControlGroup layoutControlGroup1;
		private TextEdit txtLastName;
		private TextEdit txtFirstName;
		private TextEdit textEdit3;
		private DateEdit dtDOB;
		private Galtefen.JSMS.Application.Framework.Controls.ObjLookupEdit lkSuffix;
		private Galtefen.JSMS.Application.Framework.Controls.ObjLookupEdit lkPrefix;
		private GridControl gcPhone;
		private TabbedControlGroup tabbedControlGroup1;
		private LayoutControlGroup layoutControlGroup14;
		private Galtefen.JSMS.Application.Framework.Controls.RepositoryItemObjLookupEdit repositoryItemObjLookupEdit4;
		private LayoutControlGroup lcWishListGrid;
		private GridControl gcWishList;
		private GridView gridView2;
		private RepositoryItemComboBox repositoryItemComboBox1;
		private RepositoryItemComboBox repositoryItemComboBox2;
		private RepositoryItemMemoEdit repositoryItemMemoEdit2;
		private LayoutControlGroup layoutControlGroup5;
		private MemoEdit memoEdit1;
		private ComboBoxEdit comboBoxEdit3;
		private TextEdit textEdit5;
		private TextEdit textEdit4;
		private ComboBoxEdit comboBoxEdit2;
		private ComboBoxEdit comboBoxEdit1;
		private LayoutControlGroup layoutControlGroup6;
		private LayoutControlItem layoutControlItem16;
		private LayoutControlItem layoutControlItem15;
		private LayoutControlItem layoutControlItem14;
		private LayoutControlItem layoutControlItem13;
		private LayoutControlItem layoutControlItem12;
		private LayoutControlItem layoutControlItem11;
		private TextEdit textEdit15;
		private TextEdit textEdit14;
		private TextEdit textEdit13;
		private TextEdit textEdit12;
		private TextEdit textEdit11;
		private TextEdit textEdit10;
		private TextEdit textEdit9;
		private TextEdit textEdit8;
		private TextEdit textEdit7;
		private TextEdit textEdit6;
		private MemoEdit memoEdit2;
		private TextEdit textEdit17;
		private TextEdit textEdit16;
		private LayoutControlGroup layoutControlGroup7;
		private LayoutControlItem layoutControlItem17;
		private LayoutControlItem layoutControlItem19;
		private LayoutControlItem layoutControlItem21;
		private LayoutControlItem layoutControlItem20;
		private LayoutControlItem layoutControlItem18;
		private LayoutControlGroup layoutControlGroup8;
		private LayoutControlItem layoutControlItem23;
		private LayoutControlItem layoutControlItem26;
		private LayoutControlItem layoutControlItem24;
		private LayoutControlItem layoutControlItem25;
		private LayoutControlItem layoutControlItem22;
		private LayoutControlGroup layoutControlGroup9;
		private LayoutControlItem layoutControlItem27;
		private LayoutControlItem layoutControlItem28;
		private LayoutControlItem layoutControlItem29;
		private LayoutControlGroup lcLifeEventsGrid;
		private LayoutControlItem layoutControlItem7;
		private LayoutControlGroup layoutControlGroup13;
		private GridView gridView3;
		private ComboBoxEdit comboBoxEdit4;
		private LayoutControlItem layoutControlItem31;
		private BarManager barManager1;
		private Bar bar2;
		private Bar bar3;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem btnSave;
		private BarButtonItem btnPrint;
		private BarButtonItem btnDelete;
		private BarSubItem btnTools;
		private BarButtonItem btnMergeCustomer;
		private BarButtonItem barButtonItem24;
		private BarButtonItem btnbarRecentSales;
		private BarSubItem btnFollowUp;
		private BarButtonItem barButtonItem21;
		private BarButtonItem barButtonItem27;
		private BarButtonItem barButtonItem28;
		private BarButtonItem barButtonItem29;
		private BarButtonItem barButtonItem30;
		private BarButtonItem barButtonItem31;
		private BarButtonItem barButtonItem32;
		private BarButtonItem barButtonItem33;
		private BarButtonItem barButtonItem34;
		public BarButtonItem barBtnSale;
		private LayoutControlItem layoutControlItem10;
		private RepositoryItemMemoEdit repositoryItemMemoEdit1;
		private RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
		private RepositoryItemMemoExEdit repositoryItemMemoExEdit2;
		private TextEdit txtEmailAddress;
		internal XPCollection xpCollectionMain;
		private XPCollection xpCState;
		private XPCollection xpCCity;
		private XPCollection xpcSuffix;
		private XPCollection xpcPrefix;
		private XPCollection xpcAddressType;
		private XPCollection xpcPhoneType;
		private LayoutControlItem layoutControlItem30;
		private GridColumn colOid;
		private GridColumn gridColumn1;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
		private GridColumn gridColumn2;
		private GridColumn gridColumn3;
		private GridColumn gridColumn4;
		private GridColumn gridColumn5;
		private GridColumn gridColumn6;
		private GridColumn colNotes1;
		private GridColumn colMilestoneDate;
		private XPCollection xpcEventType;
		private GridColumn colid;
		private GridColumn colQty;
		private GridColumn colforWhom;
		private GridColumn colNotes;
		private GridColumn colDescription;
		private GridColumn coldateAdded;
		private GridColumn gridColumn7;
		private GridColumn gridColumn8;
		private GridColumn gridColumn9;
		private GridColumn gridColumn10;
		private GridColumn gridColumn14;
		private BarButtonItem btnPrev;
		private BarButtonItem btnNext;
		private BarButtonItem barButtonItem1;
		private BarButtonItem barButtonItem2;
		private EmptySpaceItem Item11;
		private EmptySpaceItem item1;
		private GridControl gcCustomerAddress;
		private LayoutControlItem layoutControlItem6;
		private GridView gvCustomerAddress;
		private GridView gvPhones;
		private GridColumn gridColumn13;
		private GridColumn colnumber;
		private RepositoryItemTextEdit repositoryItemTextEdit1;
		private GridColumn layoutViewColumn2;
		private RepositoryItemSpinEdit repositoryItemSpinEdit1;
		private GridColumn colfullAddress;
		private RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
		private LayoutControlGroup layoutControlGroup3;
		private SimpleButton sbAddressDelete;
		private SimpleButton sbAddressAdd;
		private LayoutControlItem layoutControlItem32;
		private LayoutControlItem layoutControlItem33;
		private EmptySpaceItem emptySpaceItem4;
		private LabelControl labelControl6;
		private LabelControl labelControl5;
		private LabelControl labelControl4;
		private LabelControl labelControl3;
		private LabelControl labelControl2;
		private LabelControl labelControl1;
		private LabelControl labelControl7;
		private SimpleButton sbModifyPrimaryAddress;
		private LabelControl labelControl8;
		private MemoEdit txtMainAddress;
		private GridColumn colprimary;
		private LayoutControlGroup layoutControlGroup4;
		private GridControl gridControl1;
		private GridView gridView1;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
		private LayoutControlItem layoutControlItem1;
		private GridColumn colinvoiceNumberAsString;
		private GridColumn colid1;
		private GridColumn gridColumn11;
		private GridColumn gridColumn12;
		private GridColumn colmodifiedTime;
		private GridColumn gridColumn15;
		private GridColumn gridColumn16;
		private GridColumn colcreatedTime;
		private GridColumn colcomments;
		private GridColumn colstate;
		private GridColumn colinvoiceType;
		private GridColumn colsource;
		private GridColumn colfulfilledDate;
		private GridColumn colinvoiceNumber;
		private GridColumn colItemsHaveBeenReturned;
		private GridColumn colsubTotal;
		private GridColumn colshippingAmount;
		private GridColumn coltotal;
		private GridColumn coltax;
		private GridColumn gridColumn17;
		private GridColumn gridColumn18;
		private GridColumn colbalance;
		private GridColumn colstateAsString;
		private GridColumn colinvoiceTypeAsString;
		private GridColumn gridColumn19;
		private DXValidationProvider dxValidationProvider1;
		private SimpleButton simpleButton2;
		private SimpleButton simpleButton1;
		private EmptySpaceItem emptySpaceItem1;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem3;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
		private TextEdit txtPhone;
		private LabelControl labelControl9;
		private SimpleButton btnAddWishList;
		private SimpleButton btnDeleteWishList;
		private LayoutControlItem layoutControlItem4;
		private EmptySpaceItem emptySpaceItem2;
		private LayoutControlItem layoutControlItem5;
		private SimpleButton btnPrintWishList;
		private LayoutControlItem layoutControlItem8;
		private SimpleButton btnPrintSalesHistory;
		private LayoutControlItem layoutControlItem9;
		private EmptySpaceItem emptySpaceItem3;
		private SimpleButton btnAddLifeEvents;
		private SimpleButton btnRemoveLifeEvent;
		private LayoutControlItem layoutControlItem34;
		private EmptySpaceItem emptySpaceItem5;
		private LayoutControlItem layoutControlItem35;
		private LabelControl labelControl11;
		private LabelControl labelControl10;
		private TextEdit txtBalance;
		private TextEdit txtCreditLimit;
		private CheckEdit chkCreditEnabled;
		private GridControl gcCustomerCreditLog;
		private GridView gvCustomerCreditLog;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
		private LayoutControlGroup layoutControlGroup2;
		private LayoutControlItem lciCustomerCreditLog;
		private GridColumn colid2;
		private GridColumn colhasErrors;
		private GridColumn gridColumn20;
		private GridColumn gridColumn21;
		private GridColumn colposted;
		private RepositoryItemCheckEdit repositoryItemCheckEdit2;
		private GridColumn colamount;
		private GridColumn coltimeStamp;
		private GridColumn coldescription1;
		private GridColumn gridColumn22;
		private GridColumn gridColumn23;
		private GridColumn gridColumn24;
		private SimpleButton btnPrintCreditHistory;
		private LayoutControlItem layoutControlItem36;
		private EmptySpaceItem emptySpaceItem6;
		private XtraTabControl xtraTabControl1;
		private XtraTabPage tabEmailId;
		private XtraTabPage tabHouseAccount;
		private XtraTabPage xtraTabPage3;
		private LookUpEdit lkPriceLevel;
		private LabelControl labelControl12;
		private TextEdit txtCompany;
		private LabelControl lbCompany;
		private LabelControl labelControl14;
		private TextEdit txtNationality;
		private XPCollection xpCollection1;
		private XtraTabPage xtraTabPage1;
		private LabelControl labelControl15;
		private LookUpEdit lookUpEdit1;
		private TextEdit txtClientId;
		private LabelControl labelControl13;
		private LabelControl labelControl16;
		private ImageComboBoxEdit comboBoxEdit5;
		private LabelControl labelControl17;
		private LookUpEdit lookUpEdit2;
		private XPCollection xpcTaxType;
		#endregion
		#region Constructor
		public CustomerDetailView(AppSession currentSession)
			: base(currentSession) {
			// Begun before InitializeControls, which queries price levels through it.
			_uow = currentSession.BeginUnitOfWork();
			InitializeComponent();
			InitializeControls();
			// Without the update right, only the controls named in SetFormReadOnly are disabled;
			// the address add and delete buttons and the grids keep their state.
			if (!currentSession.secCheck(SecDefs.JSMS_CUSTOMER_GROUP_DETAILS_UPDATE))
				SetFormReadOnly();

			// First load and every later activation both switch back to the first tab page, so
			// returning to the form shows that page again.
			Load += (sender, args) => {
				xtraTabControl1.SelectedTabPageIndex = 0;
			};
			Activated += (sender, args) => {
				xtraTabControl1.SelectedTabPageIndex = 0;
			};
		}

		/// <summary>
		/// Only disables controls once. CheckPhoneNumbers re-enables txtPhone on each load of a
		/// customer without numbers, and createNew does the same, so the phone box is not held
		/// read-only by this.
		/// </summary>
		private void SetFormReadOnly() {
			btnSave.Enabled = false;
			btnPrev.Enabled = false;
			btnNext.Enabled = false;
			btnFollowUp.Enabled = false;
			btnDelete.Enabled = false;
			btnbarRecentSales.Enabled = false;
			btnTools.Enabled = false;
			lkPrefix.Enabled = false;
			lkSuffix.Enabled = false;
			txtFirstName.Enabled = false;
			txtLastName.Enabled = false;
			sbModifyPrimaryAddress.Enabled = false;
		}
		#endregion
		#region OverrideMethods
		private void InitializeControls() {

			manageDataSource(xpCCity);
			manageDataSource(xpcAddressType);
			manageDataSource(xpCState);
			manageDataSource(xpcSuffix);
			manageDataSource(xpcPrefix);
			manageDataSource(xpcPhoneType);
			manageDataSource(xpcEventType);
			manageDataSource(xpCollectionMain);
			manageDataSource(xpCollection1);
			_editList.Add(xpCollectionMain);

			// Cities and address types sort by name; states and phone types sort by description;
			// all ascending.
			xpCCity.Sorting.Add(new SortProperty("name", DevExpress.Xpo.DB.SortingDirection.Ascending));
			xpcAddressType.Sorting.Add(new SortProperty("name", DevExpress.Xpo.DB.SortingDirection.Ascending));
			xpCState.Sorting.Add(new SortProperty("description", DevExpress.Xpo.DB.SortingDirection.Ascending));
			xpcPhoneType.Sorting.Add(new SortProperty("description", DevExpress.Xpo.DB.SortingDirection.Ascending));

			// The mask is removed from repositoryItemTextEdit1 and txtPhone only when the setting
			// is present and reads false. A missing or empty setting keeps both masks.
			// Convert.ToBoolean needs the text "True" or "False", case ignored.
			if (!string.IsNullOrEmpty(currentSession.settings.system[SettingKeys.skFormatUSPhone]) && !Convert.ToBoolean(currentSession.settings.system[SettingKeys.skFormatUSPhone])) {
				repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = false;
				repositoryItemTextEdit1.Mask.EditMask = "";
				repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
				txtPhone.Properties.Mask.UseMaskAsDisplayFormat = false;
				txtPhone.Properties.Mask.EditMask = "";
				txtPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			}

			// Listed once, at construction, so levels added later appear only in a new form. The
			// editor's value is a PriceLevel key: SetItemLoadedProperties sets it from the
			// customer and btnSave turns it back into an object.
			lkPriceLevel.Properties.DataSource = _uow.Query<PriceLevel>().ToList();

			lbCompany.Visible = true;
			txtCompany.Visible = true;
		}

		public override void selectionChanged(object newSelection) {
			// The selection must be a Customer, since loadCustomer reads its id.
			loadCustomer(newSelection as Business.Model.Customer);
			reloadCustomerAddresses();
		}

		public void createNew() {
			// ReloadChangedObjects reloads objects changed in _uow from the database, dropping
			// their unsaved edits so they are not committed with the new customer.
			_uow.ReloadChangedObjects();
			_customer = new Business.Model.Customer(_uow);
			// Loading is turned off and the criteria cleared so the collection does not query the
			// database and holds only the new, unsaved customer.
			xpCollectionMain.LoadingEnabled = false;
			xpCollectionMain.CriteriaString = "";
			xpCollectionMain.Add(_customer);
			// A new customer has no numbers, so the box is unlocked; btnSave turns its text into
			// the first number.
			txtPhone.Enabled = true;
			txtPhone.Properties.ReadOnly = false;
		}

		public void RefreshParent() {
			// Called at the start of each load while _customer still holds the customer being
			// left, so the other session reloads that customer. It stops quietly when no customer
			// is shown, no session is set, or that session has no customer with the same id.
			if (_customer == null)
				return;
			if (RefreshSession == null)
				return;
			var refreshSelf = RefreshSession.Query<Business.Model.Customer>().FirstOrDefault(pr => pr.id == _customer.id);
			if (refreshSelf == null)
				return;
			RefreshSession.Reload(refreshSelf);
		}

		public void loadCustomer(Business.Model.Customer cus) {
			// Every load overload runs in the same order: unbind grids, revert unsaved edits in
			// _uow, refresh the other session's copy of the previous customer, then filter and
			// load xpCollectionMain. Row 0 is then taken as the customer, so the criteria must
			// match at least one row.
			unbindGrids();
			_uow.ReloadChangedObjects();

			RefreshParent();

			// TransformExpression turns the lambda into XPO criteria; cus.id is read here, so cus
			// must not be null.
			xpCollectionMain.Criteria = new XPQuery<Business.Model.Customer>(_uow).TransformExpression(p => p.id == cus.id);
			xpCollectionMain.LoadingEnabled = true;
			xpCollectionMain.Load();
			_customer = xpCollectionMain[0] as Business.Model.Customer;
			// SetItemLoadedProperties unbinds every grid, so it runs before CheckPhoneNumbers
			// here, and the invoice and wish list grids that CheckPhoneNumbers binds stay bound.
			SetItemLoadedProperties();
			CheckPhoneNumbers();
			reloadCustomerAddresses();
		}

		internal void loadCustomer(string emailAddress) {
			unbindGrids();
			_uow.ReloadChangedObjects();

			RefreshParent();

			// Case is ignored by upper-casing both sides. If several customers share the address,
			// row 0 is used, whichever the collection returns first.
			xpCollectionMain.Criteria = new XPQuery<Business.Model.Customer>(_uow).TransformExpression(p => p.email.ToUpper() == emailAddress.ToUpper());
			xpCollectionMain.LoadingEnabled = true;
			xpCollectionMain.Load();
			_customer = xpCollectionMain[0] as Business.Model.Customer;
			// Here CheckPhoneNumbers runs before SetItemLoadedProperties, whose unbindGrids call
			// clears the grids it bound. reloadCustomerAddresses then rebinds the address, phone,
			// life event, credit log and wish list grids.
			CheckPhoneNumbers();
			SetItemLoadedProperties();
			reloadCustomerAddresses();
		}

		internal void loadCustomer(int customerId) {
			unbindGrids();
			_uow.ReloadChangedObjects();

			RefreshParent();

			// Used after save and merge to read the customer again by key once changes are
			// committed.
			xpCollectionMain.Criteria = new XPQuery<Business.Model.Customer>(_uow).TransformExpression(p => p.id == customerId);
			xpCollectionMain.LoadingEnabled = true;
			xpCollectionMain.Load();
			_customer = xpCollectionMain[0] as Business.Model.Customer;
			// Same order as the email overload: CheckPhoneNumbers first, then
			// SetItemLoadedProperties clears the grids, then reloadCustomerAddresses rebinds its
			// grids.
			CheckPhoneNumbers();
			SetItemLoadedProperties();
			reloadCustomerAddresses();
		}
		internal void loadCustomer(Business.Model.Customer customer, bool showArrows) {
			// Runs the full load, then hides previous and next as HideNextAndBack does. The three
			// calls that follow repeat steps the load has already done.
			loadCustomer(customer);
			btnNext.Visibility = BarItemVisibility.Never;
			btnPrev.Visibility = BarItemVisibility.Never;
			
			CheckPhoneNumbers();
			SetItemLoadedProperties();
			reloadCustomerAddresses();
		}

		private void SetItemLoadedProperties() {
			// Besides showing the price level by id, it unbinds every grid, so callers must rebind
			// afterwards. A customer without a price level clears the editor.
			unbindGrids();
			if (_customer.PriceLevel != null) {
				lkPriceLevel.EditValue = _customer.PriceLevel.id;
			}
			else
				lkPriceLevel.EditValue = null;
		}

		private void CheckPhoneNumbers() {
			// Besides the phone box, this sets the credit checkbox, the house account tab, the
			// selected tab and the invoice and wish list grids. When numbers exist, the first one
			// is shown and locked, so btnSave uses the box only for a customer with none.
			if (_customer.phoneNumbers.Count > 0) {
				txtPhone.EditValue = _customer.phoneNumbers[0].number;
				txtPhone.Enabled = false;
				txtPhone.Properties.ReadOnly = true;
			}
			else {
				txtPhone.EditValue = null;
				txtPhone.Enabled = true;
				txtPhone.Properties.ReadOnly = false;
			}

			// Any nonzero balance, positive or negative, locks the flag: 12.50 or -3.00 disables
			// it, while 0.00 enables it.
			if (_customer.CreditBalance != 0.00M)  //disable credit flagging
				chkCreditEnabled.Enabled = false;
			else
				chkCreditEnabled.Enabled = true;

			// The house account tab is shown only with that right and is checked again on every
			// load.
			if (currentSession.secCheck(SecDefs.JSMS_CUSTOMER_GROUP_DETAILS_HOUSEACCOUNT_VISIBLE))
				tabHouseAccount.Visible = true;
			else tabHouseAccount.Visible = false;


			tabEmailId.Visible = true;
			tabEmailId.TabControl.SelectedTabPage = xtraTabPage1;

			// Invoices are bound as a copied list. The wish list is bound as the customer's own
			// collection, as reloadCustomerAddresses also does.
			gridControl1.DataSource = _customer.invoices.ToList();

			gcWishList.DataSource = _customer.wishList;
		}
		#endregion


		#region Handlers

		/// <summary>Hides previous and next, for a customer opened on its own (from a sale).</summary>
		public void HideNextAndBack() {
			btnNext.Visibility = BarItemVisibility.Never;
			btnPrev.Visibility = BarItemVisibility.Never;
		}

		/// <summary>Detaches the lists of the shown customer from their grids.</summary>
		private void unbindGrids() {
			// Runs at the start of every load, so no grid keeps showing the previous customer's
			// lists while _customer changes.
			gcCustomerAddress.DataSource = null;
			gcPhone.DataSource = null;
			gcWishList.DataSource = null;
			gcLifeEvents.DataSource = null;
			gridControl1.DataSource = null;
			gcCustomerCreditLog.DataSource = null;
		}

		/// <summary>Shows the customer's addresses, primary address, phones, life events and credit log.</summary>
		private void reloadCustomerAddresses() {
			// Runs after every address handler, since a changed address is not picked up by grids
			// that hold copies.
			if (_customer == null)
				return;
			// ToList copies each list, so the grids show a snapshot taken at this call.
			gcCustomerAddress.DataSource = _customer.addresses.ToList();
			gcPhone.DataSource = _customer.phoneNumbers.ToList();
			gcLifeEvents.DataSource = _customer.milestones.ToList();
			// Credit log entries are ordered oldest first by timeStamp.
			gcCustomerCreditLog.DataSource = _customer.creditLog.OrderBy(c => c.timeStamp).ToList();
			gcWishList.DataSource = _customer.wishList;
			// A customer without a primary address shows an empty box.
			txtMainAddress.Text = _customer.primaryAddress?.AddressMultiLine ?? "";
		}

		private CustomerWishlistItem getFocusedWishListItem() {
			return gridView2.GetRow(gridView2.FocusedRowHandle) as CustomerWishlistItem;
		}

		/// <summary>
		/// The as cast gives null when the focused row is not a CustomerAddress, as when no row is
		/// focused; callers return on null.
		/// </summary>
		private CustomerAddress getFocusedAddress() {
			return gvCustomerAddress.GetRow(gvCustomerAddress.FocusedRowHandle) as CustomerAddress;
		}

		/// <summary>Validates and commits the customer: the typed phone becomes its first number, the chosen price level its level.</summary>
		private void btnSave_ItemClick(object sender, ItemClickEventArgs e) {
			EndEdit(xpCollectionMain);
			// On failure, each distinct error message is shown once, one per line, and nothing is
			// committed; two errors with the same text give one line.
			if (!_customer.validate()) {
				XtraMessageBox.Show(string.Join(Environment.NewLine, _customer.errors.Select(er => er.message).Distinct()), "Customer");
				return;
			}
			// Blank or whitespace text adds nothing, and a customer who already has numbers is
			// skipped, matching the lock set in CheckPhoneNumbers.
			if (_customer.phoneNumbers.Count == 0 && !string.IsNullOrWhiteSpace(txtPhone.Text))
				_customer.createNewPhone(txtPhone.Text);
			// A cleared editor removes the price level. Otherwise the key is resolved through
			// _uow, so the level belongs to the same unit of work as the customer.
			_customer.PriceLevel = lkPriceLevel.EditValue == null ? null : _uow.GetObjectByKey<PriceLevel>(lkPriceLevel.EditValue);
			// Commits everything pending in _uow, including address additions and edits from the
			// dialogs, then reloads by id so the form shows the stored state.
			_uow.CommitChanges();
			loadCustomer(_customer.id);
		}

		private void btnDelete_ItemClick(object sender, ItemClickEventArgs e) {
			// When canDelete refuses, the handler stops and nothing is deleted.
			if (!_customer.canDelete()) {
				XtraMessageBox.Show("This customer has sales and cannot be deleted.", "Delete Customer");
				return;
			}
			if (XtraMessageBox.Show("Delete " + _customer.fullName + "?", "Delete Customer", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			// Delete and commit share _uow, so other unsaved edits in the form are committed along
			// with the deletion before the form closes.
			_customer.Delete();
			_uow.CommitChanges();
			Close();
		}

		/// <summary>Picks another customer and merges it into the shown one (MergeCustomerForm commits).</summary>
		private void btnMergeCustomer_ItemClick(object sender, ItemClickEventArgs e) {
			// showSelector returns the chosen customer's id. Zero or less, or the shown customer's
			// own id, ends the handler without opening the merge form.
			int mergeId = CustomerSearch.showSelector(currentSession, this, true);
			if (mergeId <= 0 || mergeId == _customer.id)
				return;
			// The kept id is captured before the dialog, so the reload afterwards reads the
			// surviving customer fresh by id.
			int keepId = _customer.id;
			using (var mergeForm = new MergeCustomerForm(_uow, mergeId, keepId)) {
				mergeForm.ShowDialog(this);
			}
			// Runs whatever the dialog returned.
			loadCustomer(keepId);
		}

		private void btnbarRecentSales_ItemClick(object sender, ItemClickEventArgs e) {
			xtraTabControl1.SelectedTabPage = xtraTabPage3;
		}

		private void btnPrev_ItemClick(object sender, ItemClickEventArgs e) {
			onRequestMovePrev();
		}

		private void btnNext_ItemClick(object sender, ItemClickEventArgs e) {
			onRequestMoveNext();
		}

		/// <summary>A new address is kept only when its dialog returns OK; the first becomes primary.</summary>
		private void sbAddressAdd_Click(object sender, EventArgs e) {
			// Created in _uow before the dialog so the dialog edits a tracked object. On cancel it
			// is deleted, so a later commit does not store it; the first saved address becomes
			// primary only when the customer has none.
			var address = new CustomerAddress(_uow);
			using (var detailForm = new AddressDetailEditForm(_uow, address, currentSession)) {
				if (detailForm.ShowDialog(this) == DialogResult.OK) {
					address.customer = _customer;
					if (_customer.primaryAddress == null)
						_customer.primaryAddress = address;
				}
				else
					address.Delete();
			}
			// Rebinds because the address grid holds a copied list that does not contain the new
			// address.
			reloadCustomerAddresses();
		}

		private void sbAddressDelete_Click(object sender, EventArgs e) {
			var address = getFocusedAddress();
			if (address == null)
				return;
			// removeAddress may refuse by throwing. Its message is shown, and the grids are still
			// rebuilt either way.
			try {
				_customer.removeAddress(address);
			}
			catch (Exception ex) {
				XtraMessageBox.Show(ex.Message, "Delete Address");
			}
			reloadCustomerAddresses();
		}

		private void gvCustomerAddress_DoubleClick(object sender, EventArgs e) {
			var address = getFocusedAddress();
			if (address == null)
				return;
			// Edits are made in place in _uow. They remain pending, whatever the dialog returns,
			// until the next commit.
			using (var detailForm = new AddressDetailEditForm(_uow, address, currentSession)) {
				detailForm.ShowDialog(this);
			}
			reloadCustomerAddresses();
		}

		/// <summary>Edits the primary address, or adds one when the customer has none.</summary>
		private void sbModifyPrimaryAddress_Click(object sender, EventArgs e) {
			var address = _customer.primaryAddress;
			// Delegating to the add handler means an address created here becomes primary, since
			// none exists yet.
			if (address == null) {
				sbAddressAdd_Click(sender, e);
				return;
			}
			// As with the double-click edit, changes stay pending in _uow until a commit.
			using (var detailForm = new AddressDetailEditForm(_uow, address, currentSession)) {
				detailForm.ShowDialog(this);
			}
			reloadCustomerAddresses();
		}
		#endregion
	}
}
