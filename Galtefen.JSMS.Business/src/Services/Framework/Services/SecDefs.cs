/*
 * Builds a fixed tree of SecFunctionDef objects, one per public static field, each made from a
 * name string and, for all but three roots (system, jsms and security), a parent def declared
 * earlier in the class. The tree comes into being when the class's static field initializers run,
 * and C# runs them in textual order, so a parent must always be declared above its children. Other
 * code reads these fields directly. register() only logs the jsms root's fullName, but calling it
 * guarantees every initializer has already run.
 */
using System;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Framework.Services
{
    /// <summary>
    /// Every member is static, so the class has no instance state and acts only as a container for
    /// the def fields and the register hook.
    /// </summary>
    public class SecDefs
    {

        #region Logger
        /// <summary>
        /// One NLog logger for the whole class, created for the current class name; register() is
        /// its only user here.
        /// </summary>
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion
        #region Method - public static void register()
        /// <summary>
        /// Reads two static fields, _logger and JSMS, and a static field can't be read before the
        /// type's field initializers have run. So by the time this returns, every def below exists
        /// and its parent link is set. It returns nothing and changes no state; its only visible
        /// effect is one Info log entry.
        /// </summary>
        public static void register()
        {
            // Inside this class the simple name JSMS binds to the static field declared below, not
            // to the enclosing namespace, because member lookup within the class comes first. The
            // {0} placeholder receives that def's fullName.
            _logger.Info("Loaded {0} secitem", JSMS.fullName);
        }
        #endregion

        #region public static SecFunctionDef System
        /// <summary>
        /// Root def built with the one-argument constructor, so it has no parent. The system-level
        /// defs below pass it as their parent, which is why it must be initialized before them.
        /// </summary>
        public static SecFunctionDef SYSTEM = new SecFunctionDef("system");
        #endregion
        #region public static SecFunctionDef System_Login
        /// <summary>
        /// Child of SYSTEM. Short names are not unique across the class; JSMS_IPAD_LOGIN also uses
        /// login. Two defs with the same name string are separate objects, told apart only by the
        /// parent each was built with.
        /// </summary>
        public static SecFunctionDef SYSTEM_LOGIN = new SecFunctionDef("login", SYSTEM);
        #endregion
        #region public static SecFunctionDef System_Logout
        public static SecFunctionDef SYSTEM_LOGOUT = new SecFunctionDef("logout", SYSTEM);
        #endregion
        #region public static SecFunctionDef System_Groups
        /// <summary>
        /// Parent node for the three group actions that follow. The same update, delete and create
        /// trio recurs under SYSTEM_USERS, customer details, person of interest and other nodes,
        /// each time a separate object distinguished only by the parent passed in.
        /// </summary>
        public static SecFunctionDef SYSTEM_GROUPS = new SecFunctionDef("groups", SYSTEM);
        /// <summary>
        /// Built after SYSTEM_GROUPS in the same initializer sequence, so its parent argument
        /// already refers to the constructed groups def rather than null.
        /// </summary>
        public static SecFunctionDef SYSTEM_GROUPS_UPDATE = new SecFunctionDef("update", SYSTEM_GROUPS);
        public static SecFunctionDef SYSTEM_GROUPS_DELETE = new SecFunctionDef("delete", SYSTEM_GROUPS);
        public static SecFunctionDef SYSTEM_GROUPS_CREATE = new SecFunctionDef("create", SYSTEM_GROUPS);
        #endregion
        #region public static SecFunctionDef System_CostAndProfit
        /// <summary>
        /// Branch whose fourteen children in this region all pass SYSTEM_COSTANDPROFIT as their
        /// parent. The result is a flat list of screen defs one level below this node, with no
        /// further nesting.
        /// </summary>
        public static SecFunctionDef SYSTEM_COSTANDPROFIT = new SecFunctionDef("costandprofit", SYSTEM);
        /// <summary>
        /// The def receives the string, not the field name. Here the field ends in
        /// PRODUCTEXPORTSCREEN while the name is costprofitexportscreen, so renaming the field
        /// leaves the def as it was, but editing the string changes the name it is built with.
        /// </summary>
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PRODUCTEXPORTSCREEN = new SecFunctionDef("costprofitexportscreen", SYSTEM_COSTANDPROFIT);
        /// <summary>
        /// Same pattern as the export screen above: a costprofit prefix in the string plus a
        /// screen-specific suffix, with SYSTEM_COSTANDPROFIT as the parent.
        /// </summary>
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PRODUCTXMPIMPORT = new SecFunctionDef("costprofitxmpimportscreen", SYSTEM_COSTANDPROFIT);

        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PRODUCTMULTIPLEPRODUCTDETAIL = new SecFunctionDef("costprofitmultiproductdetail", SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PRODUCTDETAIL = new SecFunctionDef("costprofitproductdetail", SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PURCHASEORDERLIST = new SecFunctionDef("costprofitpuchaseorderlist", SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PURCHASEORDERDETAIL = new SecFunctionDef("costprofitpuchaseorderdetail", SYSTEM_COSTANDPROFIT);
        /// <summary>
        /// Receive-order screens under cost and profit are separate objects from the inventory
        /// receive-order defs further down, even though the concepts overlap; nothing in this class
        /// links the two.
        /// </summary>
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_RECIEVEORDERFORM = new SecFunctionDef("costprofitreceiveorderform", SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_RECIEVEORDERLIST = new SecFunctionDef("costprofitreceiveorderlist", SYSTEM_COSTANDPROFIT);

        /// <summary>
        /// These four screen defs are siblings of the purchase and receive order ones above; the
        /// blank lines only group them visually and have no effect on the tree.
        /// </summary>
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_RETURNTOVENDOR = new SecFunctionDef("costprofitreturntovendor", SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PRODUCTQUICKLOOK = new SecFunctionDef("costprofitproductquicklook", SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_INVENTORYQTYBYLOCATION = new SecFunctionDef("costprofitinventoryqtybylocation", SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PURCHASEORDERREPORT = new SecFunctionDef("costprofitpurchaseorderreport", SYSTEM_COSTANDPROFIT);

        /// <summary>
        /// These two names use underscores between words while the other cost-and-profit names do
        /// not; each string is handed to the constructor exactly as written.
        /// </summary>
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_SENDSTORETRANSFER = new SecFunctionDef("costprofit_send_store_transfer", SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_RECEIVESTORETRANSFER = new SecFunctionDef("costprofit_receive_store_transfer", SYSTEM_COSTANDPROFIT);

        /// <summary>
        /// Although it sits inside the cost-and-profit region, SYSTEM_USERS takes SYSTEM as its
        /// parent, so it and its three children hang directly off the system root, beside groups
        /// and costandprofit.
        /// </summary>
        public static SecFunctionDef SYSTEM_USERS = new SecFunctionDef("users", SYSTEM);
        /// <summary>
        /// Same update, delete and create trio as under SYSTEM_GROUPS, but parented to
        /// SYSTEM_USERS, so each is a distinct object from its groups counterpart.
        /// </summary>
        public static SecFunctionDef SYSTEM_USERS_UPDATE = new SecFunctionDef("update", SYSTEM_USERS);
        public static SecFunctionDef SYSTEM_USERS_DELETE = new SecFunctionDef("delete", SYSTEM_USERS);
        public static SecFunctionDef SYSTEM_USERS_CREATE = new SecFunctionDef("create", SYSTEM_USERS);
        #endregion
        #region public static SecFunctionDef System_ChangeDatabase
        /// <summary>
        /// Leaf def one level under SYSTEM; no other field in this class takes it as a parent.
        /// </summary>
        public static SecFunctionDef SYSTEM_CHANGEDATABASE = new SecFunctionDef("changedatabase", SYSTEM);
        #endregion
        #region public static SecFunctionDef System_System_AccountPurge
        /// <summary>
        /// Another leaf under SYSTEM with no children in this class.
        /// </summary>
        public static SecFunctionDef SYSTEM_ACCOUNT_PURGE = new SecFunctionDef("accountpurge", SYSTEM);
        #endregion

        #region public static SecFunctionDef JSMS
        /// <summary>
        /// Second parentless root. Most defs from here to the end descend from it through one or
        /// more parent links.
        /// </summary>
        public static SecFunctionDef JSMS = new SecFunctionDef("jsms");
        #endregion
        #region SecMainScreenTabs
        /// <summary>
        /// Tab node whose seven children name main-screen tabs. They are siblings of the feature
        /// branches such as JSMS_INVENTORY, not their parents, so a tab def and a branch with the
        /// same name, for example inventory, are separate objects.
        /// </summary>
        public static SecFunctionDef JSMS_MAINSCREENTABS = new SecFunctionDef("mainscreentabs", JSMS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_CUSTOMER = new SecFunctionDef("customer", JSMS_MAINSCREENTABS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_INVENTORY = new SecFunctionDef("inventory", JSMS_MAINSCREENTABS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_ORDERS = new SecFunctionDef("orders", JSMS_MAINSCREENTABS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_SALES = new SecFunctionDef("sales", JSMS_MAINSCREENTABS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_WEB = new SecFunctionDef("web", JSMS_MAINSCREENTABS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_REPORTS = new SecFunctionDef("reports", JSMS_MAINSCREENTABS);
        /// <summary>
        /// The name system is reused here under JSMS_MAINSCREENTABS; this is a different object
        /// from the SYSTEM root, which has no parent.
        /// </summary>
        public static SecFunctionDef JSMS_MAINSCREENTABS_SYSTEM = new SecFunctionDef("system", JSMS_MAINSCREENTABS);
        /// <summary>
        /// Third parentless root. It is declared inside the main-screen tab region but passed no
        /// parent, so nothing links it to JSMS or to the tab node.
        /// </summary>
        public static SecFunctionDef SECURITY = new SecFunctionDef("security");
        #endregion
        #region SecInventory
        /// <summary>
        /// Base of the inventory branch. Most inventory defs hang from JSMS_INVENTORY_GROUP on the
        /// next line rather than from this node directly.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY = new SecFunctionDef("inventory", JSMS);
        #region Method - SecInventory.ExcelImport
        /// <summary>
        /// Example chain through this node: JSMS_INVENTORY_GROUP_VENDOR_DETAILS_CREATE is built
        /// with details as its parent, whose parent is vendor, then this inventory.group def, then
        /// inventory, then the jsms root. That is five parent links from the create def to a
        /// parentless root.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP = new SecFunctionDef("inventory.group", JSMS_INVENTORY);
        /// <summary>
        /// Visibility and enablement for the same import are two sibling defs rather than parent
        /// and child, so each is a separate object that can be used on its own.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_EXCELIMPORT_VISIBLE = new SecFunctionDef("product.excelimport.visible", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_EXCELIMPORT_ENABLED = new SecFunctionDef("product.excelimport.enabled", JSMS_INVENTORY_GROUP);
        #endregion
        #region Method - SecInventory.Vendor
        /// <summary>
        /// Initializer order matters here. If this declaration were moved above
        /// JSMS_INVENTORY_GROUP's, that field would still hold null when this initializer ran, and
        /// the constructor would receive null as the parent.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR = new SecFunctionDef("vendor", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_LISTVIEW = new SecFunctionDef("list", JSMS_INVENTORY_GROUP_VENDOR);
        /// <summary>
        /// Detail node under vendor. The four action defs after it take it as their parent, one
        /// level deeper than the list view, which is its sibling.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_DETAILS = new SecFunctionDef("details", JSMS_INVENTORY_GROUP_VENDOR);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_DETAILS_CREATE = new SecFunctionDef("create", JSMS_INVENTORY_GROUP_VENDOR_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_DETAILS_ENABLE = new SecFunctionDef("enable", JSMS_INVENTORY_GROUP_VENDOR_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_DETAILS_DELETE = new SecFunctionDef("delete", JSMS_INVENTORY_GROUP_VENDOR_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_DETAILS_UPDATE = new SecFunctionDef("update", JSMS_INVENTORY_GROUP_VENDOR_DETAILS);
        #endregion
        #region Method - SecInventory.PurchaseOrder
        /// <summary>
        /// Purchase orders follow the vendor shape of list and details, with extra actions. All are
        /// under the same JSMS_INVENTORY_GROUP parent as vendor.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER = new SecFunctionDef("purchaseorder", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_LISTVIEW = new SecFunctionDef("list", JSMS_INVENTORY_GROUP_PURCHASEORDER);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS = new SecFunctionDef("details", JSMS_INVENTORY_GROUP_PURCHASEORDER);
        /// <summary>
        /// receiveall hangs from the purchase order node itself, beside list and details, not from
        /// details.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_RECEIVEALL = new SecFunctionDef("receiveall", JSMS_INVENTORY_GROUP_PURCHASEORDER);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS_CREATE = new SecFunctionDef("create", JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS_ENABLE = new SecFunctionDef("enable", JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS_DELETE = new SecFunctionDef("delete", JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS_UPDATE = new SecFunctionDef("update", JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS);
        /// <summary>
        /// adminupdate is a fifth action beside update under the same details parent; the two are
        /// distinct defs and neither contains the other.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS_ADMINUPDATE = new SecFunctionDef("adminupdate", JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS);
        #endregion
        #region Method - SecInventory.ReceiveOrder
        /// <summary>
        /// Unlike the vendor and purchase order nodes, this one is built with JSMS_INVENTORY as its
        /// parent, despite GROUP in its field name. Its whole subtree therefore sits one level
        /// higher than those siblings.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER = new SecFunctionDef("receiveorder", JSMS_INVENTORY);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_LISTVIEW = new SecFunctionDef("list", JSMS_INVENTORY_GROUP_RECEIVEORDER);
        /// <summary>
        /// In this subtree delete and create appear twice: once under the list view here and again
        /// under details below. Each pair is a separate set of defs with a different parent.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_LISTVIEW_DELETE = new SecFunctionDef("delete", JSMS_INVENTORY_GROUP_RECEIVEORDER_LISTVIEW);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_LISTVIEW_CREATE = new SecFunctionDef("create", JSMS_INVENTORY_GROUP_RECEIVEORDER_LISTVIEW);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS = new SecFunctionDef("details", JSMS_INVENTORY_GROUP_RECEIVEORDER);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_RECEIVEALL = new SecFunctionDef("receiveall", JSMS_INVENTORY_GROUP_RECEIVEORDER);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_CREATE = new SecFunctionDef("create", JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_ENABLE = new SecFunctionDef("enable", JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_DELETE = new SecFunctionDef("delete", JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_UPDATE = new SecFunctionDef("update", JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        /// <summary>
        /// void and unvoid are sibling defs under details; one being present says nothing about the
        /// other.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_VOID = new SecFunctionDef("void", JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_UNVOID = new SecFunctionDef("unvoid", JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        /// <summary>
        /// submit is the seventh and last child of the receive-order details node.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_SUBMIT = new SecFunctionDef("submit", JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        #endregion
        #region Method - SecInventory.Product
        /// <summary>
        /// The name string is products, plural, while the field says PRODUCT. This subtree nests
        /// deepest at print.enabled, three parent links below this node.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT = new SecFunctionDef("products", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_LISTVIEW = new SecFunctionDef("list", JSMS_INVENTORY_GROUP_PRODUCT);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS = new SecFunctionDef("details", JSMS_INVENTORY_GROUP_PRODUCT);
        /// <summary>
        /// The field ends in PRINT but the name is print.visible; it is both a child of details and
        /// the parent of the next def.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_PRINT = new SecFunctionDef("print.visible", JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        /// <summary>
        /// Its parent is the print.visible def on the previous line, not details. That makes it the
        /// only def in the products subtree that is a grandchild of details. The field says
        /// PRINTPREVIEW while the name is print.enabled.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_PRINTPREVIEW = new SecFunctionDef("print.enabled", JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_PRINT);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_CREATE = new SecFunctionDef("create", JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_DELETE = new SecFunctionDef("delete", JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_UPDATE = new SecFunctionDef("update", JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        /// <summary>
        /// These visibility defs carry a details. prefix in their names even though their parent is
        /// already the details def; the string is passed as given and adds no extra level.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_COST_VISIBLE = new SecFunctionDef("details.costvisible", JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_ACTIVE_VISIBLE = new SecFunctionDef("details.activevisible", JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_QTY_ONORDER_VISIBLE = new SecFunctionDef("details.qtyonordervisible", JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_SUGGESTEDPRODUCTS_VISIBLE = new SecFunctionDef("details.suggestedproducts.visible", JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        /// <summary>
        /// inventory.adjust under product details is a different object from the adjust def under
        /// JSMS_INVENTORY_GROUP_INVENTORYTASK.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_INVENTORY_ADJUST = new SecFunctionDef("inventory.adjust", JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        #endregion
        #region Method - SecInventory.InventoryTask
        /// <summary>
        /// Inventory task node with two children, adjust and delete.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYTASK = new SecFunctionDef("inventorytask", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYTASK_ADJUST = new SecFunctionDef("adjust", JSMS_INVENTORY_GROUP_INVENTORYTASK);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYTASK_DELETE = new SecFunctionDef("delete", JSMS_INVENTORY_GROUP_INVENTORYTASK);
        #endregion
        #region Method - SecInventory.InventoryAudit
        /// <summary>
        /// Audit node with two children, seecosts and manager; both take this def as their parent.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYAUDIT = new SecFunctionDef("inventoryaudit", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYAUDIT_SEE_COSTS = new SecFunctionDef("seecosts", JSMS_INVENTORY_GROUP_INVENTORYAUDIT);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYAUDIT_CAN_BE_MANAGER = new SecFunctionDef("manager", JSMS_INVENTORY_GROUP_INVENTORYAUDIT);
        #endregion
        #region Method - SecInventory.ProductDepartments
        /// <summary>
        /// The base def and its .visible companion are siblings here, both taking
        /// JSMS_INVENTORY_GROUP as parent. The same pattern repeats for categories, locations, iPad
        /// admin, inventory run and analysis below.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DEPARTMENT = new SecFunctionDef("productdepartments", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DEPARTMENT_VISIBLE = new SecFunctionDef("productdepartments.visible", JSMS_INVENTORY_GROUP);
        #endregion
        #region Method - SecInventory.ProductCategories
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_CATEGORIES = new SecFunctionDef("productcategories", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_CATEGORIES_VISIBLE = new SecFunctionDef("productcategories.visible", JSMS_INVENTORY_GROUP);
        #endregion
        #region Method - SecInventory.ProductLocations
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_LOCATIONS = new SecFunctionDef("productlocations", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_LOCATIONS_VISIBLE = new SecFunctionDef("productlocations.visible", JSMS_INVENTORY_GROUP);
        #endregion
        #region Method - SecInventory.Ipad
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_IPADADMIN = new SecFunctionDef("productipad", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_IPADADMIN_VISIBLE = new SecFunctionDef("productipad.visible", JSMS_INVENTORY_GROUP);
        #endregion
        #region Method - SecInventory.InventoryRun
        /// <summary>
        /// Follows the sibling pattern above, but unlike the others in that group this def also has
        /// a child of its own.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYRUN = new SecFunctionDef("productinventoryrun", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYRUN_VISIBLE = new SecFunctionDef("productinventoryrun.visible", JSMS_INVENTORY_GROUP);
        /// <summary>
        /// The exception to the sibling pattern: dailyrunsetup takes the productinventoryrun def as
        /// its parent, and it is the only def in the class that does.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYRUN_DAILYRUNSETUP = new SecFunctionDef("productinventoryrun.dailyrunsetup", JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYRUN);
        #endregion
        #region Method - SecInventory.InventoryAnalysis
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYANALYSIS = new SecFunctionDef("productinventoryanalysis", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYANALYSIS_VISIBLE = new SecFunctionDef("productinventoryanalysis.visible", JSMS_INVENTORY_GROUP);
        #endregion
        #region Method - SecInventory.MenuItems
        /// <summary>
        /// Three menu visibility defs, all built with JSMS_INVENTORY_GROUP as parent; productstatus
        /// is a sibling of the utilities menu def, not its child, despite the shared name prefix.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_VIEWS_VISIBLE = new SecFunctionDef("productviewsmenu.visible", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_UTILITIES_VISIBLE = new SecFunctionDef("productutilitiesmenu.visible", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_UTILITIES_STATUS_VISIBLE = new SecFunctionDef("productutilitiesmenu.productstatus", JSMS_INVENTORY_GROUP);
        #endregion
        /// <summary>
        /// Passed with capital letters, unlike nearly every other name in the class; the string
        /// reaches the constructor exactly as written.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVE_INVENTORY = new SecFunctionDef("ReceiveInventory", JSMS_INVENTORY_GROUP);
        /// <summary>
        /// The store transfer log def is a sibling of storetransfers under the inventory group, not
        /// its child.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_STORE_TRANSFERS = new SecFunctionDef("storetransfers", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_STORE_TRANSFERS_LOG = new SecFunctionDef("storetransfers_log", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_STORE_RETURN_TOVENDOR = new SecFunctionDef("store_return_tovendor", JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_SHOPIFY = new SecFunctionDef("product.shopify", JSMS_INVENTORY_GROUP);
        #endregion
        #region SecMyProfile
        /// <summary>
        /// All fifteen defs in this region take this node as their parent, so the profile branch is
        /// flat. The myprofile. prefix inside most of their names repeats the parent's name rather
        /// than adding depth.
        /// </summary>
        public static SecFunctionDef JSMS_MYPROFILE = new SecFunctionDef("myprofile", JSMS);
        public static SecFunctionDef JSMS_MYPROFILE_CASHDRAWERS = new SecFunctionDef("cashdrawers", JSMS_MYPROFILE);
        /// <summary>
        /// group is another reused short name; the same string also appears under JSMS_CUSTOMER,
        /// JSMS_TOOLS_REFERENCE, JSMS_FILE and JSMS_REPORTS, as separate objects.
        /// </summary>
        public static SecFunctionDef JSMS_MYPROFILE_GROUP = new SecFunctionDef("group", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SYSTEMSETTINGS = new SecFunctionDef("myprofile.systemsettings", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_MOVEINVENTORY = new SecFunctionDef("myprofile.moveinventory", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_GIFTCARDCHECK = new SecFunctionDef("myprofile.giftcardcheck", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_PRINTGIFTRECEIPT = new SecFunctionDef("myprofile.printgiftreceipt", JSMS_MYPROFILE);
        /// <summary>
        /// Its name extends myprofile.moveinventory, but its parent is JSMS_MYPROFILE, so the two
        /// are siblings. Any link between them exists only in the dotted name.
        /// </summary>
        public static SecFunctionDef JSMS_MYPROFILE_MOVEINVENTORY_ALLOWNEGATIVE = new SecFunctionDef("myprofile.moveinventory.allownegative", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWSALES = new SecFunctionDef("myprofile.showsales", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWMYUTILTIES = new SecFunctionDef("myprofile.showmyutilities", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWSALESCHART = new SecFunctionDef("myprofile.showsalesgraph", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWULTRAINTERFACE = new SecFunctionDef("myprofile.ultrainterface", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_FISCALPRINTERS = new SecFunctionDef("myprofile.fiscalprinters", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_TAKEINVENTORY = new SecFunctionDef("myprofile.takeinventory", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWCLOSESTORE = new SecFunctionDef("myprofile.closestore", JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWCONNECTCLARISA = new SecFunctionDef("myprofile.connectclarisa", JSMS_MYPROFILE);

        #endregion
        #region SecWeb
        /// <summary>
        /// Web branch under JSMS. It is a different object from JSMS_MAINSCREENTABS_WEB, though
        /// both use the name web.
        /// </summary>
        public static SecFunctionDef JSMS_WEB = new SecFunctionDef("web", JSMS);
        #region Method - SecWeb.WebGroup
        /// <summary>
        /// Web group node with two children, webcategories and webbatchorders.
        /// </summary>
        public static SecFunctionDef JSMS_WEB_GROUP = new SecFunctionDef("webgroup", JSMS_WEB);
        public static SecFunctionDef JSMS_WEB_GROUP_CATEGORIES = new SecFunctionDef("webcategories", JSMS_WEB_GROUP);
        public static SecFunctionDef JSMS_WEB_GROUP_BATCHORDERS = new SecFunctionDef("webbatchorders", JSMS_WEB_GROUP);
        #endregion
        #endregion
        #region SecCustomer
        /// <summary>
        /// Customer branch. As with web, the tab def of the same name under JSMS_MAINSCREENTABS is
        /// a separate object.
        /// </summary>
        public static SecFunctionDef JSMS_CUSTOMER = new SecFunctionDef("customer", JSMS);
        /// <summary>
        /// Export sits directly under JSMS_CUSTOMER, beside the group node, so it is outside the
        /// group subtree.
        /// </summary>
        public static SecFunctionDef JSMS_CUSTOMER_EXPORT_EXCEL = new SecFunctionDef("customer_export_excel", JSMS_CUSTOMER);
        #region Method - SecCustomer.Group
        /// <summary>
        /// Group node with three children: a view def and two subtrees, details and
        /// personofinterest.
        /// </summary>
        public static SecFunctionDef JSMS_CUSTOMER_GROUP = new SecFunctionDef("group", JSMS_CUSTOMER);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_VIEW = new SecFunctionDef("view", JSMS_CUSTOMER_GROUP);
        #endregion
        #region Method - SecCustomer.Customer
        /// <summary>
        /// Details node with six children: the update, delete and create trio plus print,
        /// houseaccount_visible and change_identity.
        /// </summary>
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS = new SecFunctionDef("details", JSMS_CUSTOMER_GROUP);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_UPDATE = new SecFunctionDef("update", JSMS_CUSTOMER_GROUP_DETAILS);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_DELETE = new SecFunctionDef("delete", JSMS_CUSTOMER_GROUP_DETAILS);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_CREATE = new SecFunctionDef("create", JSMS_CUSTOMER_GROUP_DETAILS);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_PRINT = new SecFunctionDef("print", JSMS_CUSTOMER_GROUP_DETAILS);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_HOUSEACCOUNT_VISIBLE = new SecFunctionDef("houseaccount_visible", JSMS_CUSTOMER_GROUP_DETAILS);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_CHANGE_IDENTITY = new SecFunctionDef("change_identity", JSMS_CUSTOMER_GROUP_DETAILS);
        #endregion
        #region Method - SecCustomer.Person Of Interest
        /// <summary>
        /// Person of interest is a sibling of details under the customer group, with the same
        /// update, delete, create and print children but no visibility or identity defs.
        /// </summary>
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_PERSONOFINTEREST = new SecFunctionDef("personofinterest", JSMS_CUSTOMER_GROUP);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_PERSONOFINTEREST_UPDATE = new SecFunctionDef("update", JSMS_CUSTOMER_GROUP_PERSONOFINTEREST);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_PERSONOFINTEREST_DELETE = new SecFunctionDef("delete", JSMS_CUSTOMER_GROUP_PERSONOFINTEREST);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_PERSONOFINTEREST_CREATE = new SecFunctionDef("create", JSMS_CUSTOMER_GROUP_PERSONOFINTEREST);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_PERSONOFINTEREST_PRINT = new SecFunctionDef("print", JSMS_CUSTOMER_GROUP_PERSONOFINTEREST);
        #endregion
        #endregion
        #region SecStore
        /// <summary>
        /// Store branch. Its direct children include single defs such as parkedview, showdebit and
        /// changelocation as well as the sales, returns, layaway, service, special order and
        /// exchange subtrees.
        /// </summary>
        public static SecFunctionDef JSMS_STORE = new SecFunctionDef("store", JSMS);
        public static SecFunctionDef JSMS_STORE_PARKED_VIEW = new SecFunctionDef("parkedview", JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_ALLINVOICE_VIEW = new SecFunctionDef("allinvoiceview", JSMS_STORE);
        #region Method - SecStore.Sales
        /// <summary>
        /// Sales node with twelve children in all: the eleven declared after it here and
        /// changepaymenttype, which is declared in the returns region.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_SALES = new SecFunctionDef("sales", JSMS_STORE);
        /// <summary>
        /// The field name mentions SALE but the def's parent is JSMS_STORE, so discounts sits
        /// beside sales, not inside it.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_SALE_DISCOUNT = new SecFunctionDef("discounts", JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_SALES_RECEIPTREPRINT = new SecFunctionDef("receiptreprint", JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_VIEW = new SecFunctionDef("view", JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_CREATE = new SecFunctionDef("create", JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_DELETE = new SecFunctionDef("delete", JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_UPDATE = new SecFunctionDef("update", JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_CHANGECUSTOMER = new SecFunctionDef("changecustomer", JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_VOID = new SecFunctionDef("void", JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_UNVOID = new SecFunctionDef("unvoid", JSMS_STORE_SALES);
        /// <summary>
        /// converttopreselect and rollbacktoinprogress are sibling action defs under sales, like
        /// void and unvoid.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_SALES_CONVERTTOPRESELECT = new SecFunctionDef("converttopreselect", JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_ROLLBACKTOINPROGRESS = new SecFunctionDef("rollbacktoinprogress", JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_CHANGECOMMISION = new SecFunctionDef("changecommision", JSMS_STORE_SALES);
        #endregion
        #region Method - SecStore.Returns
        public static SecFunctionDef JSMS_STORE_RETURNS = new SecFunctionDef("returns", JSMS_STORE);
        /// <summary>
        /// Declared in the returns region, yet its parent is JSMS_STORE_SALES. That works because
        /// JSMS_STORE_SALES is declared above and already initialized when this runs.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_SALES_CHANGEPAYMENTTYPE = new SecFunctionDef("changepaymenttype", JSMS_STORE_SALES);
        /// <summary>
        /// Both manual-return defs take JSMS_STORE_RETURNS as their parent; their names repeat the
        /// returns. prefix without adding a level.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_RETURN_MANUAL_CHANGEAMT = new SecFunctionDef("returns.manualamountedit", JSMS_STORE_RETURNS);
        public static SecFunctionDef JSMS_STORE_RETURN_MANUAL_ALLOW = new SecFunctionDef("returns.manualallow", JSMS_STORE_RETURNS);
        public static SecFunctionDef JSMS_STORE_RETURNS_VIEW = new SecFunctionDef("view", JSMS_STORE_RETURNS);
        public static SecFunctionDef JSMS_STORE_RETURNS_CREATE = new SecFunctionDef("create", JSMS_STORE_RETURNS);
        public static SecFunctionDef JSMS_STORE_RETURNS_DELETE = new SecFunctionDef("delete", JSMS_STORE_RETURNS);
        public static SecFunctionDef JSMS_STORE_RETURNS_UPDATE = new SecFunctionDef("update", JSMS_STORE_RETURNS);
        #endregion
        #region Method - SecStore.Layaway
        /// <summary>
        /// Layaways, service, special orders and exchanges share one shape: a node under JSMS_STORE
        /// with view, create, delete and update children. Adding an action to one of them means one
        /// more line that passes that node as the parent.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_LAYAWAYS = new SecFunctionDef("layaways", JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_LAYAWAYS_VIEW = new SecFunctionDef("view", JSMS_STORE_LAYAWAYS);
        public static SecFunctionDef JSMS_STORE_LAYAWAYS_CREATE = new SecFunctionDef("create", JSMS_STORE_LAYAWAYS);
        public static SecFunctionDef JSMS_STORE_LAYAWAYS_DELETE = new SecFunctionDef("delete", JSMS_STORE_LAYAWAYS);
        public static SecFunctionDef JSMS_STORE_LAYAWAYS_UPDATE = new SecFunctionDef("update", JSMS_STORE_LAYAWAYS);
        #endregion
        #region Method - SecStore.Service
        /// <summary>
        /// Service node, built to the same four-child shape as layaways.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_SERVICE = new SecFunctionDef("service", JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_SERVICE_VIEW = new SecFunctionDef("view", JSMS_STORE_SERVICE);
        public static SecFunctionDef JSMS_STORE_SERVICE_CREATE = new SecFunctionDef("create", JSMS_STORE_SERVICE);
        public static SecFunctionDef JSMS_STORE_SERVICE_DELETE = new SecFunctionDef("delete", JSMS_STORE_SERVICE);
        public static SecFunctionDef JSMS_STORE_SERVICE_UPDATE = new SecFunctionDef("update", JSMS_STORE_SERVICE);
        #endregion
        #region Method - SecStore.SpecialOrder
        /// <summary>
        /// Special order node, again with view, create, delete and update children.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_SPECIALORDER = new SecFunctionDef("specialorder", JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_SPECIALORDER_VIEW = new SecFunctionDef("view", JSMS_STORE_SPECIALORDER);
        public static SecFunctionDef JSMS_STORE_SPECIALORDER_CREATE = new SecFunctionDef("create", JSMS_STORE_SPECIALORDER);
        public static SecFunctionDef JSMS_STORE_SPECIALORDER_DELETE = new SecFunctionDef("delete", JSMS_STORE_SPECIALORDER);
        public static SecFunctionDef JSMS_STORE_SPECIALORDER_UPDATE = new SecFunctionDef("update", JSMS_STORE_SPECIALORDER);
        #endregion
        #region SecStore.Exchange
        /// <summary>
        /// Exchange node, the last of the four same-shaped store subtrees.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_EXCHANGE = new SecFunctionDef("exchange", JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_EXCHANGE_VIEW = new SecFunctionDef("view", JSMS_STORE_EXCHANGE);
        public static SecFunctionDef JSMS_STORE_EXCHANGE_CREATE = new SecFunctionDef("create", JSMS_STORE_EXCHANGE);
        public static SecFunctionDef JSMS_STORE_EXCHANGE_DELETE = new SecFunctionDef("delete", JSMS_STORE_EXCHANGE);
        public static SecFunctionDef JSMS_STORE_EXCHANGE_UPDATE = new SecFunctionDef("update", JSMS_STORE_EXCHANGE);
        #endregion
        #region SecStore.Payment
        /// <summary>
        /// A single def under JSMS_STORE with no children, despite its own region heading.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_PAYMENT_SHOWDEBIT = new SecFunctionDef("showdebit", JSMS_STORE);
        #endregion
        #region SecStore.WebOrder
        /// <summary>
        /// Another single child of JSMS_STORE; the region name suggests web orders, but the parent
        /// is the store node, not JSMS_WEB.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_WEBORDER_IMPORTERROR = new SecFunctionDef("importerror", JSMS_STORE);
        #endregion
        /// <summary>
        /// Declared outside any sub-region, directly under the store node.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_CHANGE_LOCATION = new SecFunctionDef("changelocation", JSMS_STORE);
        #endregion
        #region SecTools
        /// <summary>
        /// Tools branch with three direct children: reference, messages and pictureutility.
        /// </summary>
        public static SecFunctionDef JSMS_TOOLS = new SecFunctionDef("tools", JSMS);
        #region Method - SecTools.Reference
        /// <summary>
        /// Deepest tools chain: a create def under detail has parent detail, then group, then this
        /// reference node, then tools, then the jsms root, five parent links in all.
        /// </summary>
        public static SecFunctionDef JSMS_TOOLS_REFERENCE = new SecFunctionDef("reference", JSMS_TOOLS);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE_GROUP = new SecFunctionDef("group", JSMS_TOOLS_REFERENCE);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE_GROUP_DETAIL = new SecFunctionDef("detail", JSMS_TOOLS_REFERENCE_GROUP);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE_GROUP_DETAIL_CREATE = new SecFunctionDef("create", JSMS_TOOLS_REFERENCE_GROUP_DETAIL);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE_GROUP_DETAIL_UPDATE = new SecFunctionDef("update", JSMS_TOOLS_REFERENCE_GROUP_DETAIL);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE_GROUP_DETAIL_DELETE = new SecFunctionDef("delete", JSMS_TOOLS_REFERENCE_GROUP_DETAIL);
        #endregion
        /// <summary>
        /// messages and pictureutility are leaves directly under JSMS_TOOLS.
        /// </summary>
        public static SecFunctionDef JSMS_TOOLS_MESSAGES = new SecFunctionDef("messages", JSMS_TOOLS);
        public static SecFunctionDef JSMS_TOOLS_PICTUREUTILITY = new SecFunctionDef("pictureutility", JSMS_TOOLS);
        #endregion
        #region SecFile
        /// <summary>
        /// File branch with a single group child and nothing below that.
        /// </summary>
        public static SecFunctionDef JSMS_FILE = new SecFunctionDef("file", JSMS);
        #region Method - SecFile.Group
        public static SecFunctionDef JSMS_FILE_GROUP = new SecFunctionDef("group", JSMS_FILE);
        #endregion
        #endregion
        #region SecReports
        /// <summary>
        /// Reports branch. Every report def hangs under JSMS_REPORTS_GROUPS on the next line rather
        /// than from this node directly.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS = new SecFunctionDef("reports", JSMS);
        #region Method - SecReports.Group
        public static SecFunctionDef JSMS_REPORTS_GROUPS = new SecFunctionDef("group", JSMS_REPORTS);
        /// <summary>
        /// The report designer def is a direct child of the reports group, a sibling of the sales,
        /// inventory, customer and employee report nodes.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_REPORTDESIGNER = new SecFunctionDef("desginer", JSMS_REPORTS_GROUPS);
        #endregion
        #region Method - SecReports.Group.Sales
        /// <summary>
        /// Sales report node. Each report under it is built with this def as its parent, and most
        /// have their own child defs.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES = new SecFunctionDef("sales", JSMS_REPORTS_GROUPS);
        #region Method - SecReports.Group.Sales.Summary
        /// <summary>
        /// Report defs follow a pattern: a node under a report group and, as its children, optional
        /// _changeday and _showprofit defs whose names begin with the report's own name.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_SUMMARY = new SecFunctionDef("salessummary", JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_SUMMARY_CHANGEDAY = new SecFunctionDef("salessummary_changeday", JSMS_REPORTS_GROUPS_SALES_SUMMARY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_SUMMARY_SHOWPROFIT = new SecFunctionDef("salessummary_showprofit", JSMS_REPORTS_GROUPS_SALES_SUMMARY);
        #endregion
        #region Method - SecReports.Group.Sales.FinancialSummary
        /// <summary>
        /// Financial summary follows the pattern with a _changeday child and no _showprofit.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_FINANCIAL_SUMMARY = new SecFunctionDef("salesfinancialsummary", JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_FINANCIAL_SUMMARY_CHANGEDAY = new SecFunctionDef("salesfinancialsummary_changeday", JSMS_REPORTS_GROUPS_SALES_FINANCIAL_SUMMARY);
        #endregion
        #region Method - SecReports.Group.Sales.DetailSummary
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_DETAIL_SUMMARY = new SecFunctionDef("salesdetailsummary", JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_DETAIL_SUMMARY_CHANGEDAY = new SecFunctionDef("salesdetailsummary_changeday", JSMS_REPORTS_GROUPS_SALES_DETAIL_SUMMARY);
        #endregion
        #region Method - SecReports.Group.Sales.VendorSummary
        /// <summary>
        /// Vendor summary has both a _changeday and a _showprofit child, like the sales summary
        /// above.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY = new SecFunctionDef("salesvendorsummary", JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY_CHANGEDAY = new SecFunctionDef("salesvendorsummary_changeday", JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY_SHOWPROFIT = new SecFunctionDef("salesvendorsummary_showprofit", JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY);
        #endregion
        #region Method - SecReports.Group.Sales.PaywareSummary
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_PAYWARE_SUMMARY = new SecFunctionDef("salespaywaresummary", JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_PAYWARE_SUMMARY_CHANGEDAY = new SecFunctionDef("salespaywaresummary", JSMS_REPORTS_GROUPS_SALES_PAYWARE_SUMMARY);
        #endregion
        #region Method - SecReports.Group.Sales.RUAReport
        /// <summary>
        /// ruareport and ruareportdetail are both built with the sales report node as their parent,
        /// so the detail def is a sibling of the report, not its child.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_RUA_REPORT = new SecFunctionDef("ruareport", JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_RUA_REPORT_DETAIL = new SecFunctionDef("ruareportdetail", JSMS_REPORTS_GROUPS_SALES);
        #endregion
        #region Method - SecReports.Group.Sales.SVReport
        /// <summary>
        /// svreport is a single leaf under the sales report node.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SV_REPORT = new SecFunctionDef("svreport", JSMS_REPORTS_GROUPS_SALES);
        #endregion
        #region Method - SecReports.Group.Sales.Comparison
        /// <summary>
        /// Comparison reports declare showprofit before changeday; declaration order among siblings
        /// doesn't affect the tree.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_COMPARISON = new SecFunctionDef("salescomparison", JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_COMPARISON_SHOWPROFIT = new SecFunctionDef("salescomparison_showprofit", JSMS_REPORTS_GROUPS_SALES_COMPARISON);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_COMPARISON_CHANGEDAY = new SecFunctionDef("salescomparison_changeday", JSMS_REPORTS_GROUPS_SALES_COMPARISON);
        #endregion
        #region Method - SecReports.Group.Sales.EmployeeComparison
        /// <summary>
        /// Employee comparison sits under the sales report node, not under
        /// JSMS_REPORTS_GROUPS_EMPLOYEE further down.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON = new SecFunctionDef("salesemployeecomparison", JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON_SHOWPROFIT = new SecFunctionDef("salesemployeecomparison_showprofit", JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON_CHANGEDAY = new SecFunctionDef("salesemployeecomparison_changeday", JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON);
        #endregion
        #region Method - SecReports.Group.Sales.Classification
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_CLASSIFICATION = new SecFunctionDef("salesclassification", JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_CLASSIFICATION_CHANGEDAY = new SecFunctionDef("salesclassification_changeday", JSMS_REPORTS_GROUPS_SALES_CLASSIFICATION_CHANGEDAY);
        #endregion
        #endregion
        #region Method - SecReports.Group.Inventory
        /// <summary>
        /// Inventory report node under the reports group, a separate object from JSMS_INVENTORY
        /// despite the shared name.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY = new SecFunctionDef("inventory", JSMS_REPORTS_GROUPS);
        #region Method - SecReports.Group.Inventory.Summary
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY = new SecFunctionDef("inventorysummary", JSMS_REPORTS_GROUPS_INVENTORY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY_CHANGEDAY = new SecFunctionDef("inventorysummary_changeday", JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY);
        /// <summary>
        /// Bottom and top visibility defs are siblings under the inventory summary, alongside its
        /// _changeday child.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY_BOTTOM_VISIBLE = new SecFunctionDef("inventorysummary_bottom_visible", JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY_TOP_VISIBLE = new SecFunctionDef("inventorysummary_top_visible", JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY);
        #endregion
        #region Method - SecReports.Group.Inventory.Reorder
        /// <summary>
        /// Reorder and move-summary reports each follow the report pattern with one _changeday
        /// child.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_REORDER = new SecFunctionDef("inventoryreorder", JSMS_REPORTS_GROUPS_INVENTORY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_REORDER_CHANGEDAY = new SecFunctionDef("inventoryreorder_changeday", JSMS_REPORTS_GROUPS_INVENTORY_REORDER);
        #endregion
        #region Method - SecReports.Group.Inventory.Move
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_MOVE_SUMMARY = new SecFunctionDef("inventorymovesummary", JSMS_REPORTS_GROUPS_INVENTORY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_MOVE_SUMMARY_CHANGEDAY = new SecFunctionDef("inventorymovesummary_changeday", JSMS_REPORTS_GROUPS_INVENTORY_MOVE_SUMMARY);
        #endregion
        #region Method - SecReports.Group.Inventory.InventoryTags
        /// <summary>
        /// inventorytags is a leaf under the inventory report node.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORYTAGS = new SecFunctionDef("inventorytags", JSMS_REPORTS_GROUPS_INVENTORY);
        #endregion
        #endregion
        #region Method - SecReports.Group.Customer
        /// <summary>
        /// Customer report node, named customerreports so it differs from the customer branch name
        /// under JSMS.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER = new SecFunctionDef("customerreports", JSMS_REPORTS_GROUPS);
        #region Method - SecReports.Group.Customer.New
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_NEW = new SecFunctionDef("customerreportsnew", JSMS_REPORTS_GROUPS_CUSTOMER);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_NEW_CHANGEDAY = new SecFunctionDef("customerreportsnew_changeday", JSMS_REPORTS_GROUPS_CUSTOMER_NEW);
        #endregion
        #region Method - SecReports.Group.Customer.VendorSales
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_VENDOR_SALES = new SecFunctionDef("customerreportsvendorsales", JSMS_REPORTS_GROUPS_CUSTOMER);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_VENDOR_SALES_CHANGEDAY = new SecFunctionDef("customerreportsvendorsales_changeday", JSMS_REPORTS_GROUPS_CUSTOMER_VENDOR_SALES);
        #endregion
        #region Method - SecReports.Group.Customer.AmountSales
        /// <summary>
        /// The field says AMOUNT_SALES while the string is customerreportsales; the def receives
        /// only the string.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_AMOUNT_SALES = new SecFunctionDef("customerreportsales", JSMS_REPORTS_GROUPS_CUSTOMER);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_AMOUNT_SALES_CHANGEDAY = new SecFunctionDef("customerreportsales_changeday", JSMS_REPORTS_GROUPS_CUSTOMER_AMOUNT_SALES);
        #endregion
        #endregion
        #region Method - SecReports.Group.Employee
        /// <summary>
        /// Employee report node; its name and its children's names use a capital R, passed as
        /// written.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE = new SecFunctionDef("employeeReports", JSMS_REPORTS_GROUPS);
        #region Method - SecReports.Group.Employee.TimeClock
        /// <summary>
        /// Time clock report with two children, a change def and an edit def.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK = new SecFunctionDef("employeeReports_timeclock", JSMS_REPORTS_GROUPS_EMPLOYEE);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK_CHANGEDAY = new SecFunctionDef("employeeReports_timeclock_change", JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK_EDIT = new SecFunctionDef("employeeReports_timeclock_edit", JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK);
        #endregion
        #region Method - SecReports.Group.Employee.Performance
        /// <summary>
        /// Performance and its legacy variant are siblings under the employee report node, not
        /// parent and child.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_PERFORMANCE = new SecFunctionDef("employee_Reports_performance", JSMS_REPORTS_GROUPS_EMPLOYEE);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_PERFORMANCE_LEGACY = new SecFunctionDef("employee_Reports_performance_legacy", JSMS_REPORTS_GROUPS_EMPLOYEE);
        #endregion
        #endregion
        #endregion
        #region SecIpad
        /// <summary>
        /// iPad branch under JSMS. All seven defs below take it as their parent, so the branch is
        /// flat.
        /// </summary>
        public static SecFunctionDef JSMS_IPAD = new SecFunctionDef("ipad", JSMS);
        /// <summary>
        /// Separate object from SYSTEM_LOGIN, although both use the name login; each is told apart
        /// by its parent.
        /// </summary>
        public static SecFunctionDef JSMS_IPAD_LOGIN = new SecFunctionDef("login", JSMS_IPAD);
        public static SecFunctionDef JSMS_IPAD_INVENTORYTASK = new SecFunctionDef("inventorytask", JSMS_IPAD);
        public static SecFunctionDef JSMS_IPAD_CREATESALE = new SecFunctionDef("createsale", JSMS_IPAD);
        /// <summary>
        /// Separate from JSMS_MYPROFILE_MOVEINVENTORY, which has a different name and parent.
        /// </summary>
        public static SecFunctionDef JSMS_IPAD_MOVEINVENTORY = new SecFunctionDef("moveinventory", JSMS_IPAD);
        public static SecFunctionDef JSMS_IPAD_PARKEDINVOICES = new SecFunctionDef("parkedinvoices", JSMS_IPAD);
        public static SecFunctionDef JSMS_IPAD_MANAGEMENTAREA = new SecFunctionDef("managementarea", JSMS_IPAD);
        /// <summary>
        /// Last def initialized in the class; once it is built, every field in SecDefs has been
        /// assigned.
        /// </summary>
        public static SecFunctionDef JSMS_IPAD_CANDISCOUNT = new SecFunctionDef("candiscount", JSMS_IPAD);
        #endregion
    }
}
