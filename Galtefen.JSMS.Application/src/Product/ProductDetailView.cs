/*
 * A detail editor for a single product, covering its fields, categories, type, grouping, kits,
 * images, serial numbers, classifications, related and suggested products, inventory, purchase
 * orders and sales history. The product and every lookup live in one shared XPO unit of work.
 * loadProduct and createNew first release the grids and reload changed objects, then place the
 * product as the only item in xpcProduct, and SetItemLoadedProperties copies it into the controls
 * and rebinds the grids. SaveChanges validates the editors, the product and style number
 * uniqueness, then writes the categories and classifications back and commits the whole unit of
 * work. Navigation and closing offer to save whenever the unit of work holds objects to save.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using Galtefen.Charm.Common.Helpers;
using Galtefen.Charm.Configuration;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Application.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services;
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    public partial class ProductDetailView : Controls.BaseForms.DetailViewBaseForm
    {

        /// <summary>
        /// This is a public, writable field, so any caller can change it at any time. It is a
        /// separate value from the style-number editor and from the product object, and nothing
        /// here keeps them in step.
        /// </summary>
        public string CurrentStyleNumber;
        /// <summary>
        /// This field has no initializer and is null until assigned. Code that reads product data
        /// through it must allow for that state.
        /// </summary>
        Business.Model.Product _product;

        /// <summary>
        /// Starts as null, so any code that reaches this field before a unit of work is assigned
        /// must check for null first. With XPO, changes made through a UnitOfWork are kept in
        /// memory until CommitChanges is called. Dropping or replacing this reference without
        /// committing discards those pending edits.
        /// </summary>
        DevExpress.Xpo.UnitOfWork _uow = null;

        /// <summary>
        /// This flag defaults to false. Code that sets it is responsible for resetting it if the
        /// check must run again.
        /// </summary>
        private bool _checkedForChanges = false;

        /// <summary>
        /// This follows the Windows Forms container pattern: components added to this container are
        /// disposed along with it. Any component created outside the container must be disposed on
        /// its own.
        /// </summary>
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Writable while a new product is being created and read-only once the product is stored.
        /// createNew, loadProduct and SaveChanges each set that state.
        /// </summary>
        DevExpress.XtraEditors.TextEdit txtStyleNumber;
        DevExpress.XtraEditors.TextEdit txtTitle;
        DevExpress.XtraEditors.MemoEdit memoDescription;
        DevExpress.XtraEditors.CheckEdit ckWebVisible;
        DevExpress.XtraEditors.LookUpEdit leVendor;
        DevExpress.XtraEditors.LookUpEdit leDepartments;
        /// <summary>
        /// Each item's Value is expected to be a ProductCategory. Items holding anything else are
        /// never checked on load and are skipped on save.
        /// </summary>
        DevExpress.XtraEditors.CheckedListBoxControl chkCategories;
        /// <summary>
        /// An XPCollection loads its objects from its session when it is first accessed. Changing
        /// the session or the criteria after that point requires a reload before the new data
        /// appears.
        /// </summary>
        DevExpress.Xpo.XPCollection xpcVendor;
        DevExpress.Xpo.XPCollection xpcDepartment;
        DevExpress.Xpo.XPCollection xpcCategories;
        DevExpress.XtraLayout.LayoutControl ProductDetailViewConvertedLayout;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// This converter turns a standard control layout into a LayoutControl, and the layout
        /// control below is the result of that conversion.
        /// </summary>
        DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        /// <summary>
        /// The tab group whose selected page ValidationFailed and the inventory double-click
        /// change.
        /// </summary>
        DevExpress.XtraLayout.TabbedControlGroup tbProductGroup;
        DevExpress.XtraLayout.LayoutControlGroup lcgProductDetail;
        DevExpress.XtraLayout.LayoutControlItem checkedListBoxControl1item;
        DevExpress.XtraLayout.LayoutControlItem lookUpEdit2item;
        DevExpress.XtraLayout.LayoutControlItem leVendoritem;
        DevExpress.XtraLayout.LayoutControlGroup lcWebImages;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        DevExpress.XtraBars.BarManager barManager1;
        DevExpress.XtraBars.Bar bar2;
        DevExpress.XtraBars.Bar bar3;
        DevExpress.XtraBars.BarDockControl barDockControlTop;
        DevExpress.XtraBars.BarDockControl barDockControlBottom;
        DevExpress.XtraBars.BarDockControl barDockControlLeft;
        DevExpress.XtraBars.BarDockControl barDockControlRight;
        DevExpress.XtraBars.BarButtonItem bbiSave;
        DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// Enabled only for a product that is already stored; CheckControlVisibility sets this.
        /// </summary>
        DevExpress.XtraBars.BarButtonItem btnDelete;
        DevExpress.XtraEditors.TextEdit txtSuggestedRetail;
        DevExpress.XtraEditors.TextEdit txtCost;
        DevExpress.XtraEditors.TextEdit txtPrice;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        DevExpress.XtraLayout.LayoutControlItem lcCost;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        DevExpress.XtraGrid.GridControl gcProductImages;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        /// <summary>
        /// A LayoutView shows each row as a card. The columns below are laid out through the
        /// LayoutViewField items rather than as grid cells.
        /// </summary>
        DevExpress.XtraGrid.Views.Layout.LayoutView lvProductImages;
        DevExpress.XtraGrid.Columns.LayoutViewColumn colid;
        DevExpress.XtraGrid.Columns.LayoutViewColumn gridColumn2;
        DevExpress.XtraGrid.Columns.LayoutViewColumn gridColumn3;
        DevExpress.XtraGrid.Columns.LayoutViewColumn gridColumn4;
        Framework.Controls.RepositoryItemObjLookupEdit repositoryItemObjLookupEdit1;
        DevExpress.XtraBars.BarButtonItem btnPrintTag;
        DevExpress.XtraGrid.Columns.LayoutViewColumn colimage;
        DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        DevExpress.Xpo.XPCollection xpCImageType;
        /// <summary>
        /// Shown for a group owner (type ProductGroup) and for any product that belongs to a group.
        /// </summary>
        DevExpress.XtraLayout.LayoutControlGroup lcgProductGroup;
        DevExpress.Xpo.XPCollection xpcProductGroup;
        DevExpress.XtraBars.BarButtonItem bbiSaveAndCopy;
        /// <summary>
        /// This collection is internal, unlike the other collections, so other types in the same
        /// assembly can reach the product collection directly. Narrowing its access would break
        /// those callers at compile time.
        /// </summary>
        internal DevExpress.Xpo.XPCollection xpcProduct;
        DevExpress.XtraEditors.TextEdit txtAppraisal;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        DevExpress.XtraEditors.SimpleButton btnCopyDescription;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        DevExpress.XtraEditors.SimpleButton btnCopyTitle;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Enabled from onScrollAvailable each time a product is loaded, together with btnBack.
        /// </summary>
        DevExpress.XtraBars.BarButtonItem btnBack;
        DevExpress.XtraBars.BarButtonItem btnNext;
        /// <summary>
        /// A bar edit item shows its value through an assigned repository item. The button edits
        /// declared next to it are the editors available for that role.
        /// </summary>
        DevExpress.XtraBars.BarEditItem barEditItem1;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        DevExpress.XtraGrid.GridControl gcCurrentProductInventory;
        DevExpress.XtraGrid.Views.Grid.GridView gvCurrentProductInventory;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        DevExpress.XtraGrid.Columns.GridColumn colqtyOnHand;
        DevExpress.XtraGrid.Columns.GridColumn colqtyOnHandReserved;
        DevExpress.XtraGrid.Columns.GridColumn colqtyOnOrder;
        DevExpress.XtraGrid.Columns.GridColumn colqtyOnOrderReserved;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        DevExpress.XtraBars.BarSubItem barMenuTools;
        DevExpress.XtraBars.BarButtonItem bbAdjustInventory;
        DevExpress.XtraEditors.CheckEdit ckActive;
        DevExpress.XtraLayout.LayoutControlItem lcCheckActive;
        /// <summary>
        /// The form holds two taxable check editors, this one and chkTaxable2. Each carries its own
        /// value, and nothing in these declarations links the two.
        /// </summary>
        DevExpress.XtraEditors.CheckEdit chkTaxable;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        /// <summary>
        /// For a new product it shows an empty list. For a stored one it shows a distinct snapshot
        /// of purchase orders, taken when the grids are bound.
        /// </summary>
        DevExpress.XtraGrid.GridControl gcPOs;
        DevExpress.XtraGrid.Views.Grid.GridView gvPOs;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        DevExpress.Xpo.XPCollection xpPurchaseOrders;
        DevExpress.XtraGrid.Columns.GridColumn colid1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        DevExpress.XtraGrid.Columns.GridColumn colmodifiedTime;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        DevExpress.XtraGrid.Columns.GridColumn colcreatedTime1;
        DevExpress.XtraGrid.Columns.GridColumn colcomments1;
        DevExpress.XtraGrid.Columns.GridColumn colstatusAsInt;
        DevExpress.XtraGrid.Columns.GridColumn colname;
        DevExpress.XtraGrid.Columns.GridColumn colpoNumber;
        DevExpress.XtraGrid.Columns.GridColumn colorderDate;
        DevExpress.XtraGrid.Columns.GridColumn colstatus;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        /// <summary>
        /// Image combo box items refer to their icons by index in an ImageList. Reordering or
        /// removing images in that list changes which icon each item shows.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Validation rules are attached to individual editors. Validate() returns false when any
        /// of those editors fails, so any save path that relies on it must call it before
        /// committing.
        /// </summary>
        DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        DevExpress.XtraGrid.GridControl gcSerialNumbers;
        DevExpress.Xpo.XPCollection xpSerialNumbers;
        DevExpress.XtraGrid.Views.Grid.GridView gvSerialNumbers;
        DevExpress.XtraGrid.Columns.GridColumn colid2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        DevExpress.XtraGrid.Columns.GridColumn colnumber;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        DevExpress.XtraLayout.LayoutControlGroup lcgSerialized;
        DevExpress.XtraLayout.LayoutControlItem lciSerialNumbers;
        DevExpress.XtraEditors.SimpleButton btnAddSerialDetail;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        /// <summary>
        /// Enabled only while the product has at least one serial number.
        /// </summary>
        DevExpress.XtraEditors.SimpleButton btnDeleteSerialDetail;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        DevExpress.XtraEditors.CheckEdit chkSerial;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        DevExpress.XtraGrid.Columns.GridColumn colisavailable;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        DevExpress.XtraGrid.GridControl gcProductGroups;
        DevExpress.XtraGrid.Views.Grid.GridView gvProductGroups;
        /// <summary>
        /// Lists the products whose group is this product. Shown only when the type is
        /// ProductGroup.
        /// </summary>
        DevExpress.XtraLayout.LayoutControlGroup lcgGroupMembers;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        DevExpress.Xpo.XPCollection xpcProductType;
        /// <summary>
        /// Holds the product type as its number, not as the enum. Read-only for stored products.
        /// </summary>
        DevExpress.XtraEditors.ImageComboBoxEdit cmbType;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// Its text becomes the caption of colgroupValue, or "Group Value" when empty.
        /// </summary>
        DevExpress.XtraEditors.TextEdit txtGroupName;
        DevExpress.XtraLayout.LayoutControlItem lciGroupOption;
        DevExpress.XtraEditors.TextEdit txtVendorSku;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        DevExpress.XtraEditors.TextEdit textEdit1;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        DevExpress.XtraGrid.GridControl gcRelatedProducts;
        DevExpress.XtraGrid.Views.Grid.GridView gvRelatedProducts;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit2;
        DevExpress.XtraLayout.LayoutControlGroup lcgRelatedProducts;
        DevExpress.XtraLayout.LayoutControlItem lciRelatedProducts;
        DevExpress.XtraLayout.LayoutControlGroup lcgProductsSuggested;
        DevExpress.XtraGrid.GridControl gcSuggestedProducts;
        DevExpress.XtraGrid.Views.Grid.GridView gvSuggestedProducts;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit3;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit3;
        DevExpress.XtraGrid.GridControl gcProductInventoryHistory;
        DevExpress.XtraGrid.Views.Grid.GridView gvProductInventoryHistory;
        DevExpress.XtraGrid.Columns.GridColumn colcreatedTime;
        DevExpress.XtraGrid.Columns.GridColumn colChangeTypeId;
        /// <summary>
        /// A lookup editor shows the display text that matches its stored id. A change type id
        /// missing from the lookup's data source shows as empty text rather than raising an error.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditChangeTypeId;
        DevExpress.XtraGrid.Columns.GridColumn colchangeType;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        DevExpress.XtraGrid.Columns.GridColumn colqtyOnHand1;
        DevExpress.XtraGrid.Columns.GridColumn colqtyOnHandReserved1;
        DevExpress.XtraGrid.Columns.GridColumn colqtyOnOrder1;
        DevExpress.XtraGrid.Columns.GridColumn colqtyOnOrderReserved1;
        DevExpress.XtraGrid.Columns.GridColumn colcomments;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        DevExpress.XtraLayout.LayoutControlItem lciHistory;
        DevExpress.XtraLayout.LayoutControlItem lciSuggestedProducts;
        DevExpress.XtraEditors.SimpleButton simpleButton2;
        DevExpress.XtraEditors.SimpleButton simpleButton1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        DevExpress.XtraGrid.Columns.GridColumn colstyleNumber;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        DevExpress.XtraGrid.Columns.GridColumn coltitle;
        DevExpress.XtraGrid.Columns.GridColumn colprice;
        DevExpress.XtraGrid.Columns.GridColumn colproductType;
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        DevExpress.XtraGrid.Columns.GridColumn colActive;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        DevExpress.XtraGrid.Columns.GridColumn colwebVisible;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        DevExpress.XtraGrid.Columns.GridColumn colActive1;
        DevExpress.XtraGrid.Columns.GridColumn colstyleNumber1;
        DevExpress.XtraGrid.Columns.GridColumn coltitle1;
        DevExpress.XtraGrid.Columns.GridColumn colprice1;
        DevExpress.XtraGrid.Columns.GridColumn colwebVisible1;
        DevExpress.XtraGrid.Columns.GridColumn colproductType1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        DevExpress.XtraEditors.SimpleButton simpleButton4;
        DevExpress.XtraEditors.SimpleButton simpleButton3;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        DevExpress.XtraEditors.TextEdit txtBIN;
        DevExpress.XtraLayout.LayoutControlItem lciBIN;
        /// <summary>
        /// Shown only when this product belongs to a group, that is, when its group is not null.
        /// </summary>
        DevExpress.XtraLayout.LayoutControlGroup lcgGroupMember;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        /// <summary>
        /// Its caption follows txtGroupName, so the column is named after the group's option.
        /// </summary>
        DevExpress.XtraGrid.Columns.GridColumn colgroupValue;
        DevExpress.XtraGrid.Columns.GridColumn colstyleNumber2;
        DevExpress.XtraGrid.Columns.GridColumn coltitle2;
        DevExpress.XtraEditors.TextEdit textEdit2;
        /// <summary>
        /// Shows the style number of the group owner, or nothing when there is no group. Its button
        /// loads that owner into this screen.
        /// </summary>
        DevExpress.XtraEditors.ButtonEdit beGroupOwner;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        DevExpress.XtraLayout.LayoutControlItem lciGroupMemberValue;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        DevExpress.XtraGrid.Views.Layout.LayoutViewField Item1;
        DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_gridColumn2;
        DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_gridColumn3;
        DevExpress.XtraGrid.Views.Layout.LayoutViewField Item2;
        DevExpress.XtraGrid.Views.Layout.LayoutViewField Item3;
        /// <summary>
        /// The tab page that a double-click on the current inventory grid selects.
        /// </summary>
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        DevExpress.XtraGrid.GridControl gcPendingChanges;
        DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        DevExpress.XtraLayout.LayoutControlGroup lcgPendingInventoryChanges;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        DevExpress.XtraGrid.Columns.GridColumn gcPendingLocation;
        DevExpress.XtraGrid.Columns.GridColumn gcPendingQtyOnHand;
        DevExpress.XtraGrid.Columns.GridColumn gcPendingQtyOnHandReserved;
        DevExpress.XtraGrid.Columns.GridColumn gcPendingQtyOnOrder;
        DevExpress.XtraGrid.Columns.GridColumn gcPendingQtyOnOrderReserved;
        DevExpress.XtraEditors.SimpleButton simpleButton6;
        DevExpress.XtraEditors.SimpleButton simpleButton5;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        DevExpress.XtraLayout.LayoutControlGroup lcgSerialNumbers;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        DevExpress.XtraEditors.SimpleButton btnImageAdd;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        DevExpress.XtraEditors.SimpleButton btnImageDelete;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem16;
        DevExpress.XtraEditors.SimpleButton btnEditStyleNumber;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem17;
        DevExpress.XtraEditors.SimpleButton btnEditType;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        /// <summary>
        /// Bound to the instant feedback source only for a stored product. It is left unbound for a
        /// new one.
        /// </summary>
        DevExpress.XtraGrid.GridControl gcSalesHistory;
        DevExpress.Xpo.XPCollection xpcSalesHistoryModel;
        DevExpress.XtraGrid.Views.Grid.GridView gvSalesHistory;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        DevExpress.XtraGrid.Columns.GridColumn colSalesDate;
        DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        DevExpress.XtraGrid.Columns.GridColumn colQty;
        DevExpress.XtraGrid.Columns.GridColumn colPrice2;
        DevExpress.XtraGrid.Columns.GridColumn colTotal;
        DevExpress.XtraGrid.Columns.GridColumn colSoldBy;
        /// <summary>
        /// This source uses DevExpress Instant Feedback mode, so the grid stays responsive while
        /// rows load on background threads. The data arrives through the GetQueryable event and is
        /// released in DismissQueryable. Any work done in those handlers does not run on the UI
        /// thread.
        /// </summary>
        DevExpress.Data.Linq.LinqInstantFeedbackSource linqInstantFeedbackSalesHistorySource;
        DevExpress.XtraGrid.Columns.GridColumn collastTimeInventoried;
        DevExpress.XtraGrid.GridControl gcPriceLevels;
        DevExpress.XtraGrid.Views.Grid.GridView gvPriceLevels;
        DevExpress.XtraLayout.LayoutControlGroup lcpPriceLevels;
        DevExpress.XtraLayout.LayoutControlItem lciPriceLevels;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        DevExpress.XtraLayout.LayoutControlGroup lcgExternalInventory;
        DevExpress.XtraGrid.GridControl gcExternalInventory;
        DevExpress.XtraGrid.Views.Grid.GridView gvExternalInventory;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        DevExpress.XtraGrid.Columns.GridColumn colqtyOnHand2;
        DevExpress.XtraLayout.LayoutControlGroup lcgClassification;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        /// <summary>
        /// Its data source is the placeholder list from CreateClassificationPlaceholders.
        /// SaveChanges reads that list back to update the product's classifications.
        /// </summary>
        DevExpress.XtraGrid.GridControl gcProductClassification;
        DevExpress.XtraGrid.Views.Grid.GridView gvProductClassification;
        DevExpress.XtraLayout.LayoutControlItem lciClassificationAssignments;
        /// <summary>
        /// The lookup editor whose choices come from _fakeList. bindGrids replaces the list each
        /// time it runs.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rliClassificationsOptions2;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rliClassificationOptions;
        DevExpress.XtraGrid.Columns.GridColumn colClassificationTitle;
        DevExpress.XtraGrid.Columns.GridColumn colClassifictionValue;
        DevExpress.XtraEditors.SimpleButton btnEditChecks;
        DevExpress.XtraLayout.LayoutControlItem lciActiveButton;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        DevExpress.XtraLayout.LayoutControlGroup lcChecks;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem18;
        DevExpress.XtraEditors.TextEdit txtCostVendor;
        DevExpress.XtraLayout.LayoutControlItem lciCostVendor;
        DevExpress.XtraBars.BarButtonItem barButtonItem1;
        DevExpress.XtraGrid.GridControl gcWebImages;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit3;
        DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colid;
        DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField1;
        DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField2;
        DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_gridColumn4;
        DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colimage;
        DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard2;
        DevExpress.XtraEditors.SimpleButton sbWebImageRemove;
        DevExpress.XtraEditors.SimpleButton sbWebImageAdd;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        DevExpress.XtraEditors.SimpleButton sbSetAsMain;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// A card view lays out each record as a separate card with its own field captions. It does
        /// not use the row-and-column layout of the grid views.
        /// </summary>
        DevExpress.XtraGrid.Views.Card.CardView cardView1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        DevExpress.XtraGrid.GridControl gcKits;
        DevExpress.XtraGrid.Views.Grid.GridView gvKits;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        /// <summary>
        /// Shown only when the product type is ProductKit.
        /// </summary>
        DevExpress.XtraLayout.LayoutControlGroup lcgKits;
        DevExpress.XtraLayout.LayoutControlItem lciKitsGrid;
        DevExpress.Xpo.XPCollection xpcProductKits;
        DevExpress.XtraEditors.SimpleButton btnAddProductsToKit;
        DevExpress.XtraEditors.SimpleButton btnRemoveProductsFromKit;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem19;
        DevExpress.XtraGrid.Columns.GridColumn colid3;
        DevExpress.XtraGrid.Columns.GridColumn colhasErrors;
        DevExpress.XtraGrid.Columns.GridColumn colmodifiedTimeAsSerialNumber;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        DevExpress.XtraGrid.Columns.GridColumn colmodifiedTime1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        DevExpress.XtraGrid.Columns.GridColumn colcreatedTime2;
        DevExpress.XtraGrid.Columns.GridColumn colcomments2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        DevExpress.XtraGrid.Columns.GridColumn colgid;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        DevExpress.XtraGrid.Columns.GridColumn collinkPrdStyleNumber;
        DevExpress.XtraGrid.Columns.GridColumn collinkPrdPrice;
        DevExpress.XtraGrid.Columns.GridColumn colprice3;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        /// <summary>
        /// This container scrolls when its child controls exceed its visible area. Controls added
        /// to it at run time must be placed within it so they scroll with the rest.
        /// </summary>
        DevExpress.XtraEditors.XtraScrollableControl AttributesContainer;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        DevExpress.XtraEditors.TextEdit textEdit4;
        DevExpress.XtraEditors.TextEdit textEdit3;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        DevExpress.XtraGrid.Columns.GridColumn colSequence;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        DevExpress.XtraEditors.TextEdit textEdit5;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        DevExpress.XtraEditors.CheckEdit chkTaxable2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        DevExpress.XtraEditors.CheckEdit ckIsVariablePricing;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        DevExpress.XtraLayout.LayoutControlItem lciFeeType;
        DevExpress.XtraEditors.ImageComboBoxEdit comboBoxEdit1;

        /// <summary>
        /// This is a public, auto-implemented property that anyone outside the form can set, and it
        /// stays null until someone does. XPO ties each persistent object to the session that
        /// loaded it. An object from this session cannot be assigned to a reference property of an
        /// object owned by another session or unit of work.
        /// </summary>
        public DevExpress.Xpo.Session RefreshSession { get; set; }

        /// <summary>The classification values the classification grid offers.</summary>
        private System.Collections.Generic.List<FakeProductClassificationOption> _fakeList = new System.Collections.Generic.List<FakeProductClassificationOption>();

        /// <summary>
        /// Needs the application session for the base form. The base form supplies the unit of work
        /// the screen edits in.
        /// </summary>
        public ProductDetailView(AppSession currentSession) : base(currentSession)
        {
            // The product and the lookups share the screen's unit of work, so a vendor, department
            // or category picked in a lookup belongs to the product's session.
            _uow = this.unitOfWork;
            // The control fields have no initializers, so they stay null until InitializeComponent
            // assigns them. No control can be touched before this call.
            InitializeComponent();
        }

        /// <summary>The product shown.</summary>
        public Business.Model.Product product
        {
            // Null until createNew or loadProduct has run.
            get { return _product; }
        }

        /// <summary>Starts a new, unsaved product in the screen's unit of work.</summary>
        public Business.Model.Product createNew()
        {
            // The grids are released before the product changes, so none of them keeps showing
            // lists of the outgoing product while the reload runs.
            this.unbindGrids();
            // In XPO, ReloadChangedObjects re-reads modified persistent objects from the data
            // store. Any unsaved edits in the unit of work are dropped here without a prompt.
            _uow.ReloadChangedObjects();
            // Created in _uow, so the new product is inserted when the unit of work is committed.
            // A later lookup value must come from the same unit of work to be assignable.
            _product = new Business.Model.Product(_uow);
            // The cast keeps the underlying number, so both product type enums must give REGULAR
            // the same value.
            _product.productType = (Business.Model.ProductType)Galtefen.Charm.Objects.Specs.Store.Inventory.ProductType.REGULAR;
            _product.Active = true;
            // Turning loading off stops the collection from querying its session. After Clear it
            // holds exactly the one product added next, and SaveChanges ends edits on it.
            xpcProduct.LoadingEnabled = false;
            xpcProduct.Clear();
            xpcProduct.Add(_product);
            // A new product takes its style number and type here; a stored one changes them
            // through the style number history and the type button.
            this.txtStyleNumber.Properties.ReadOnly = false;
            this.cmbType.Properties.ReadOnly = false;
            // The type and style number editors are made writable before the controls are synced.
            // The newly created product is then returned to the caller.
            this.SetItemLoadedProperties();
            return _product;
        }

        public override void selectionChanged(object newSelection)
        {
            // Any selection that is not a Product becomes null here. loadProduct reads product.id,
            // so the selection must be a Product.
            this.loadProduct(newSelection as Business.Model.Product);
        }

        /// <summary>Shows the stored product with the given product's id, read in this screen's unit of work.</summary>
        public void loadProduct(Business.Model.Product product)
        {
            // Same preparation as in createNew: grids released, then changed objects reloaded from
            // the store.
            this.unbindGrids();
            _uow.ReloadChangedObjects();
            // Runs while _product still refers to the product being left. That product's copy in
            // RefreshSession is then reloaded, so the outside list shows values saved here.
            this.RefreshParent();
            // Only the id of the passed product is used, so it may come from any session. The
            // object shown is this unit of work's own instance, and the id must exist in the
            // store.
            _product = _uow.GetObjectByKey<Business.Model.Product>(product.id);
            xpcProduct.LoadingEnabled = false;
            xpcProduct.Clear();
            xpcProduct.Add(_product);
            // A stored product keeps its style number and type read-only. They are changed only
            // through their own edit buttons.
            this.txtStyleNumber.Properties.ReadOnly = true;
            this.cmbType.Properties.ReadOnly = true;
            this.SetItemLoadedProperties();
        }

        private void SetItemLoadedProperties()
        {
            // Records the style number as loaded, so it can be compared with the editor later.
            this.CurrentStyleNumber = _product.styleNumber;
            // Re-arms the close prompt for the newly shown product after an earlier save-and-close
            // or delete.
            this._checkedForChanges = false;

            // Categories are matched by id, not by instance. For items with ids 3 and 7 and a
            // product holding only category 7, item 1 is checked and item 0 is cleared.
            for (int i = 0; i < chkCategories.Items.Count; i++)
            {
                var category = chkCategories.Items[i].Value as ProductCategory;
                chkCategories.SetItemChecked(i, category != null && _product.productCategories.Any(c => c.id == category.id));
            }

            // The enum goes in as its number because the type box stores numbers.
            this.cmbType.EditValue = (int)_product.productType;
            // The null-conditional leaves the owner box empty for a product with no group.
            this.beGroupOwner.EditValue = _product.group?.styleNumber;
            this.SetSerialGrid(_product.serialized);
            // The grids are bound before the visibility check, which reads the product's serial
            // numbers and new-object state.
            this.bindGrids();
            this.CheckControlVisibility();

            // The navigation buttons are enabled from the answer the base form returns for the
            // current position.
            var scroll = this.onScrollAvailable();
            this.btnNext.Enabled = scroll.canScrollNext;
            this.btnBack.Enabled = scroll.canScrollPrev;
        }

        /// <summary>Shows the parts of the screen that the product's type and settings use.</summary>
        private void CheckControlVisibility()
        {
            // Nothing is known about the layout before a product is loaded, so the groups keep
            // their current visibility.
            if (_product == null) return;
            var type = _product.productType;
            // A regular product with a group shows this group and lcgGroupMember but hides the
            // member list and option name. A ProductGroup with no group shows this group, the
            // member list and the option name.
            this.lcgProductGroup.Visibility = type == Business.Model.ProductType.ProductGroup || _product.group != null
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lcgGroupMembers.Visibility = type == Business.Model.ProductType.ProductGroup
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lcgGroupMember.Visibility = _product.group != null
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lciGroupOption.Visibility = type == Business.Model.ProductType.ProductGroup
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lcgKits.Visibility = type == Business.Model.ProductType.ProductKit
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Deleting a serial detail needs at least one row to act on.
            this.btnDeleteSerialDetail.Enabled = _product.productSerialNumbers.Count > 0;
            // A product never committed cannot be deleted. After the first save the product is no
            // longer new, and this enables the button.
            this.btnDelete.Enabled = !_uow.IsNewObject(_product);
        }

        /// <summary>Points the screen's grids at the product's lists.</summary>
        private void bindGrids()
        {
            // Most grids are bound to the product's own collections, so adds and removes made
            // through the buttons show at once.
            this.gcSerialNumbers.DataSource = _product.productSerialNumbers;
            this.gcProductImages.DataSource = _product.productImages;
            this.gcWebImages.DataSource = _product.WebImages;
            this.gcKits.DataSource = _product.ProductKitMembers;
            this.gcProductGroups.DataSource = _product.groupMembers;
            this.gcRelatedProducts.DataSource = _product.relatedProducts;
            this.gcSuggestedProducts.DataSource = _product.suggestedProducts;
            this.gcCurrentProductInventory.DataSource = _product.currentProductInventory;
            this.gcProductInventoryHistory.DataSource = _product.productInventoryHistory;
            this.gcPriceLevels.DataSource = _product.priceLevelDetails;
            this.gcExternalInventory.DataSource = _product.externalInventory;
            // Distinct removes purchase orders that the product reaches more than once. ToList
            // takes a fixed copy that does not follow later changes.
            this.gcPOs.DataSource = _uow.IsNewObject(_product) ? new System.Collections.Generic.List<PurchaseOrder>() : _product.GetAllCurrentPurchaseOrders().Distinct().ToList();
            // The option list is kept in _fakeList and offered by the classification lookup.
            _fakeList = _product.GetAllClassificationsOptions();
            this.rliClassificationsOptions2.DataSource = _fakeList;
            // SaveChanges casts this data source back to a List of
            // ProductClassificationValueClass. If the placeholders come in any other type, an
            // empty list is saved in their place.
            this.gcProductClassification.DataSource = _product.CreateClassificationPlaceholders();
            // An unsaved product has no sales to page through, so the instant feedback source is
            // attached only to stored products.
            this.gcSalesHistory.DataSource = _uow.IsNewObject(_product) ? null : this.linqInstantFeedbackSalesHistorySource;
        }

        /// <summary>
        /// Clears each grid that bindGrids sets. The classification lookup keeps its list until the
        /// next bindGrids replaces it.
        /// </summary>
        private void unbindGrids()
        {
            this.gcSerialNumbers.DataSource = null;
            this.gcProductImages.DataSource = null;
            this.gcWebImages.DataSource = null;
            this.gcKits.DataSource = null;
            this.gcProductGroups.DataSource = null;
            this.gcRelatedProducts.DataSource = null;
            this.gcSuggestedProducts.DataSource = null;
            this.gcCurrentProductInventory.DataSource = null;
            this.gcProductInventoryHistory.DataSource = null;
            this.gcPriceLevels.DataSource = null;
            this.gcExternalInventory.DataSource = null;
            this.gcPOs.DataSource = null;
            this.gcProductClassification.DataSource = null;
            this.gcSalesHistory.DataSource = null;
        }

        private void RefreshParent()
        {
            // Skipped on the first load, when no product is shown yet, and when no outside session
            // was given.
            if (_product == null || this.RefreshSession == null) return;
            // The product is found in the other session by id. A product never saved is not found
            // there, and nothing is reloaded.
            var parent = this.RefreshSession.Query<Business.Model.Product>().FirstOrDefault(pr => pr.id == _product.id);
            if (parent != null)
            {
                this.RefreshSession.Reload(parent);
            }
        }

        private PurchaseOrder getCurrentPurchaseOrder()
        {
            // Returns null when no row is focused or the focused row is not a PurchaseOrder.
            return this.gvPOs.GetFocusedRow() as PurchaseOrder;
        }

        #region Toolbar

        /// <summary>Checks and stores the product with everything pending in the unit of work.</summary>
        private bool SaveChanges(bool closeForm)
        {
            // Values still being typed are pushed into the product first, so every later check
            // sees them.
            this.EndEdit(xpcProduct);
            // The editor rules run before any product rule. A failure returns false and leaves the
            // unit of work uncommitted.
            if (!this.dxValidationProvider1.Validate())
            {
                return false;
            }

            // The result is a keyed collection of errors whose items each carry a message.
            var errors = _product.ValidateForSaving();
            // Any other stored product with the same style number blocks the save. Product 12 with
            // "A100" fails when product 40 also has "A100".
            if (_uow.Query<Business.Model.Product>().Any(p => p.styleNumber == _product.styleNumber && p.id != _product.id))
            {
                errors.Add("SND", "Style Number is already in use");
            }
            if (errors.Count > 0)
            {
                // Every message goes on its own line in one box. The edits stay pending so the
                // user can correct them.
                XtraMessageBox.Show(string.Join(Environment.NewLine, errors.Select(er => er.message)), "Product Not Saved", MessageBoxButtons.OK);
                return false;
            }

            // Collects the ids of the checked categories; checked items with ids 3 and 7 give [3,
            // 7]. The product's categories are then set from those ids.
            var categoryIds = new System.Collections.Generic.List<int>();
            for (int i = 0; i < chkCategories.Items.Count; i++)
            {
                if (chkCategories.GetItemChecked(i) && chkCategories.Items[i].Value is ProductCategory category)
                {
                    categoryIds.Add(category.id);
                }
            }
            _product.AssignCategories(categoryIds);
            // Falls back to an empty list when the grid holds no list of the expected type.
            _product.UpdateClassifications(this.gcProductClassification.DataSource as System.Collections.Generic.List<ProductClassificationValueClass> ?? new System.Collections.Generic.List<ProductClassificationValueClass>());
            // The modified time is set from the local clock just before committing.
            _product.modifiedTime = DateTime.Now;
            // Commits everything pending in the unit of work, not just this product. Group links
            // set on other products and added related or suggested products go with it.
            _uow.CommitChanges();
            this.CurrentStyleNumber = _product.styleNumber;
            // Once committed, the product counts as stored, so its style number becomes read-only
            // and the visibility check enables Delete.
            this.txtStyleNumber.Properties.ReadOnly = true;
            this.CheckControlVisibility();

            if (closeForm)
            {
                // Set before Close, so FormClosing does not ask to save what was just saved.
                _checkedForChanges = true;
                this.Close();
            }
            // Returns true only after a commit. Callers use false to stay on the screen.
            return true;
        }

        private bool HasChanges()
        {
            // Editor values are pushed in first, so text still in an editor counts as a change.
            this.EndEdit(xpcProduct);
            // Counts every object the unit of work would save, including other products changed
            // through group, related or suggested edits.
            return _uow.GetObjectsToSave().Count > 0;
        }

        private void bbiSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes only when the save succeeds. A failed save leaves the form open with its
            // edits.
            this.SaveChanges(true);
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closing goes through FormClosing, which asks about unsaved changes.
            this.Close();
        }

        /// <summary>Stores the product and starts a new one with its title, description, prices, web settings, type, vendor, department and categories.</summary>
        private void bbiSaveAndCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Kept because createNew replaces _product. The copy is made from the saved original.
            var old = _product;
            if (!this.SaveChanges(false)) return;

            // After the commit there is nothing to reload, and the old product stays in _uow. Its
            // vendor, department and categories can therefore be assigned to the new product.
            this.createNew();
            _product.title = old.title;
            _product.description = old.description;
            _product.cost = old.cost;
            _product.price = old.price;
            _product.suggestedRetail = old.suggestedRetail;
            _product.WebClassification = old.WebClassification;
            _product.WebDescription = old.WebDescription;
            _product.WebKeywords = old.WebKeywords;
            _product.WebMetaDescription = old.WebMetaDescription;
            _product.WebTitle = old.WebTitle;
            _product.webQuantity = old.webQuantity;
            _product.webVisible = old.webVisible;
            // Replaces the REGULAR type that createNew set. The style number, images and serial
            // numbers are not copied, so the style number is left blank and writable.
            _product.productType = old.productType;
            _product.vendor = old.vendor;
            _product.department = old.department;
            _product.Taxable = old.Taxable;
            foreach (var category in old.productCategories)
            {
                // Each of the old product's categories is added to the new product's own
                // collection.
                _product.productCategories.Add(category);
            }
            // Run again so the category checks and type box show the copied values. The run inside
            // createNew came before the copy.
            this.SetItemLoadedProperties();
        }

        private void btnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Anything but OK leaves the product untouched.
            if (XtraMessageBox.Show("Do you wish to Delete this Product?", "Delete Product?", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // A product that a sale still references is kept, so sales history stays intact.
            if (_uow.Query<InvoiceDetail>().Any(id => id.product.id == _product.id))
            {
                XtraMessageBox.Show("This Product Cannot be Deleted because it is referenced by a sale.", "Cannot Delete Product", MessageBoxButtons.OK);
                return;
            }
            // The delete and its commit go together, so nothing else pending stays uncommitted.
            _product.Delete();
            _uow.CommitChanges();
            // Set so the close that follows does not prompt about the deleted product.
            _checkedForChanges = true;
            this.Close();
        }

        private void btnPrintTag_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Builds a single label with a quantity of one, marked for printing, and hands it to
            // the label export form.
            var label = new ProductLabelExport();
            label.product = _product;
            label.qtyToPrint = 1;
            label.print = true;
            // The modal form is disposed by the using block once it closes.
            using (var frm = new LabelExport.LabelExportForm(this.session, new System.Collections.Generic.List<ProductLabelExport> { label }))
            {
                frm.ShowDialog(this);
            }
        }

        private void btnNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The && stops the prompt when nothing is pending. Answering No leaves the edits
            // pending, and the next load reloads changed objects.
            if (this.HasChanges() && XtraMessageBox.Show("Do you wish to save your changes?", "You've made changes", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // A failed save keeps the current product on screen.
                if (!this.SaveChanges(false)) return;
            }
            // Grids are released before the base form moves, so none shows the outgoing product's
            // lists.
            this.unbindGrids();
            this.onRequestMoveNext();
        }

        private void btnBack_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same flow as btnNext, but moving to the previous product.
            if (this.HasChanges() && XtraMessageBox.Show("Do you wish to save your changes?", "You've made changes", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (!this.SaveChanges(false)) return;
            }
            this.unbindGrids();
            this.onRequestMovePrev();
        }

        private void ProductDetailView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skipped after a save-and-close or delete, when no product was loaded, or when
            // nothing is pending.
            if (_checkedForChanges || _product == null || !this.HasChanges())
            {
                return;
            }
            switch (XtraMessageBox.Show("Do you wish to save your changes?", "You've made changes", MessageBoxButtons.YesNoCancel))
            {
                case DialogResult.Yes:
                    // Close is cancelled when the save fails, so the user can correct the errors.
                    e.Cancel = !this.SaveChanges(false);
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
                default:
                    // On No, the changed objects are reloaded, dropping the edits before the form
                    // closes.
                    _uow.ReloadChangedObjects();
                    break;
            }
        }

        #endregion

        /// <summary>The price and cost editors ignore the mouse wheel and spin keys, so a scroll never changes an amount.</summary>
        private void noSpinBitch(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            // Marking the event handled stops the editor's own step up or down.
            e.Handled = true;
        }

        private void dxValidationProvider1_ValidationFailed(object sender, DevExpress.XtraEditors.DXErrorProvider.ValidationFailedEventArgs e)
        {
            // The checked editors (style number, price) stand on the detail page.
            this.tbProductGroup.SelectedTabPage = this.lcgProductDetail;
        }

        /// <summary>The type box holds the product type's number; the choice is the product's type.</summary>
        private void imageComboBoxEdit1_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_product != null && this.cmbType.EditValue != null)
            {
                // A cleared box leaves the type as it was. EditValue 2 sets the type whose number
                // is 2.
                _product.productType = (Business.Model.ProductType)Convert.ToInt32(this.cmbType.EditValue);
            }
        }

        private void imageComboBoxEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Re-evaluated on each change, so choosing the kit type shows lcgKits at once.
            this.CheckControlVisibility();
        }

        private void txtGroupName_EditValueChanged(object sender, EventArgs e)
        {
            // The members' value column is captioned with the group's option name.
            this.colgroupValue.Caption = string.IsNullOrEmpty(this.txtGroupName.Text) ? "Group Value" : this.txtGroupName.Text;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Copies into the product only. The value reaches the store on the next commit.
            _product.WebTitle = _product.title;
        }

        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            // Copies the description into the web description. It is stored on the next commit.
            _product.WebDescription = _product.description;
        }

        private void gvCurrentProductInventory_DoubleClick(object sender, EventArgs e)
        {
            // A location row opens the product's inventory history.
            this.tbProductGroup.SelectedTabPage = this.layoutControlGroup9;
        }

        /// <summary>Products picked in the product search: its style numbers, or the one product it returns.</summary>
        private System.Collections.Generic.List<Business.Model.Product> pickProducts()
        {
            var picked = new System.Collections.Generic.List<Business.Model.Product>();
            // The selector answers either with a list of style numbers or with a single product
            // id.
            var results = ProductSearch.showSelector(this.session, this, false, false, false, true);
            // A WidgitId of -1 means the answer is the skus list. Each style number is looked up
            // in _uow, and unknown ones are skipped.
            if (results.WidgitId != null && results.WidgitId == -1)
            {
                foreach (var style in results.skus)
                {
                    var prod = _uow.Query<Business.Model.Product>().FirstOrDefault(p => p.styleNumber == style);
                    if (prod != null) picked.Add(prod);
                }
            }
            else if (results.WidgitId != null)
            {
                // Any other id is read by key in _uow. A null id picks nothing.
                var prod = _uow.GetObjectByKey<Business.Model.Product>(results.WidgitId.Value);
                if (prod != null) picked.Add(prod);
            }
            // The shown product is dropped from the picks, so it cannot be linked to itself. For
            // skus A1, B2 and ZZ, with ZZ unknown and B2 the shown product, only A1 remains.
            return picked.Where(p => p.id != _product.id).ToList();
        }

        private void btnAddSuggested_Click(object sender, EventArgs e)
        {
            // Products already in the list are skipped, so picking one twice adds no duplicate.
            foreach (var prod in this.pickProducts().Where(p => !_product.suggestedProducts.Contains(p)))
            {
                _product.suggestedProducts.Add(prod);
            }
        }

        private void btnRemoveSuggested_Click(object sender, EventArgs e)
        {
            // Acts only on a focused Product row, and does nothing when no row is focused.
            if (this.gvSuggestedProducts.GetFocusedRow() is Business.Model.Product prod)
            {
                _product.suggestedProducts.Remove(prod);
            }
        }

        private void btnAddRelated_Click(object sender, EventArgs e)
        {
            // Same rule as for suggested products: picks already in the list are skipped.
            foreach (var prod in this.pickProducts().Where(p => !_product.relatedProducts.Contains(p)))
            {
                _product.relatedProducts.Add(prod);
            }
        }

        private void btnRemoveRelated_Click(object sender, EventArgs e)
        {
            // Removes the focused related product, if any, from this product's list.
            if (this.gvRelatedProducts.GetFocusedRow() is Business.Model.Product prod)
            {
                _product.relatedProducts.Remove(prod);
            }
        }

        private void btnAddGroupMember_Click(object sender, EventArgs e)
        {
            foreach (var prod in this.pickProducts().Where(p => !_product.groupMembers.Contains(p)))
            {
                // The link is set on the member's side. The change is held in the unit of work
                // until the next save.
                prod.group = _product;
            }
            this.CheckControlVisibility();
        }

        private void btnRemoveGroupMember_Click(object sender, EventArgs e)
        {
            if (this.gvProductGroups.GetFocusedRow() is Business.Model.Product prod)
            {
                // Clears the focused member's link to this group. The change is stored with the
                // next commit.
                prod.group = null;
            }
            this.CheckControlVisibility();
        }

        /// <summary>The group owner's button opens the product that heads this product's group.</summary>
        private void beGroupOwner_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (_product.group != null)
            {
                // Switches the screen to the owner through loadProduct. That reloads changed
                // objects without the save prompt that btnNext shows.
                this.loadProduct(_product.group);
            }
        }
    }
}
