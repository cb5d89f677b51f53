/*
 * Defines a permission tree as public static SecFunctionDef fields. Each entry is built from a
 * short name and, for every entry except the three roots "system", "jsms" and "security", the
 * field it hangs under. The type's static field initializers build the tree. They run top to
 * bottom before any static field of SecDefs is first read, and register reads two such fields to
 * make that happen at a chosen moment and log it. Each initializer reads its parent field, so a
 * parent has to be declared above its children, or the child is handed null.
 */
using Galtefen.Charm.Objects;
using Galtefen.Framework.Business.Model.Security;

namespace Galtefen.Framework.Business
{
    /// <summary>
    /// A holder of static fields with no instance members. Its fields are public and not readonly,
    /// so each is one shared object for the whole process. The #region blocks only group the text;
    /// which entry sits under which comes solely from the parent argument of each constructor.
    /// </summary>
    public class SecDefs
    {

        /// <summary>
        /// Declared before every SecFunctionDef field, so it is initialized first among the static
        /// fields. It is already usable if the SecFunctionDef constructors run during type
        /// initialization. GetCurrentClassLogger names the logger after this class.
        /// </summary>
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Touches no argument and returns nothing; its effect is that it reads _logger and JSMS.
        /// Reading a static field makes the runtime finish the type's static initialization first,
        /// so by the time the log call runs, every field below has been constructed, parents before
        /// children. Calling it more than once only logs again, because type initialization happens
        /// once per type.
        /// </summary>
        public static void register()
        {

            // NLog fills the {0} placeholder with the root jsms entry's fullName. That value comes
            // from SecFunctionDef and not from anything in this class, so the logged text shows
            // what that class builds for a root with no parent.
            _logger.Info("Loaded {0} secitem", SecDefs.JSMS.fullName);

        }



        #region system
        /// <summary>
        /// First of the three roots, made with the one-argument constructor, so it has no parent.
        /// In this file it has seven direct children: login, logout, groups, costandprofit, users,
        /// changedatabase and accountpurge. Each names it as the second constructor argument.
        /// </summary>
        public static SecFunctionDef SYSTEM = new SecFunctionDef("system");
        /// <summary>
        /// A leaf under system. The same "login" string is used again for the ipad branch further
        /// down. The two are separate objects because their parents differ.
        /// </summary>
        public static SecFunctionDef SYSTEM_LOGIN = new SecFunctionDef("login", SecDefs.SYSTEM);
        public static SecFunctionDef SYSTEM_LOGOUT = new SecFunctionDef("logout", SecDefs.SYSTEM);

        /// <summary>
        /// The groups branch has three leaf actions: update, delete and create. The users branch
        /// below repeats the same three names under a different parent. A reference to one set does
        /// not refer to the other.
        /// </summary>
        public static SecFunctionDef SYSTEM_GROUPS = new SecFunctionDef("groups", SecDefs.SYSTEM);
        /// <summary>
        /// Leaf names such as "update" are short and repeat across many branches in this file. An
        /// entry is told apart from its namesakes only by the parent object passed in here, not by
        /// the string.
        /// </summary>
        public static SecFunctionDef SYSTEM_GROUPS_UPDATE = new SecFunctionDef("update", SecDefs.SYSTEM_GROUPS);
        public static SecFunctionDef SYSTEM_GROUPS_DELETE = new SecFunctionDef("delete", SecDefs.SYSTEM_GROUPS);
        public static SecFunctionDef SYSTEM_GROUPS_CREATE = new SecFunctionDef("create", SecDefs.SYSTEM_GROUPS);

        /// <summary>
        /// A branch of system with twelve leaf children, declared right after it. Unlike most
        /// leaves in the file, each child's name string carries a "costprofit" prefix of its own.
        /// </summary>
        public static SecFunctionDef SYSTEM_COSTANDPROFIT = new SecFunctionDef("costandprofit", SecDefs.SYSTEM);
        /// <summary>
        /// The field name and the name string differ in wording here and on the following lines.
        /// Code that refers to the field is unaffected by the string, but whatever matches on the
        /// string sees exactly the text passed.
        /// </summary>
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PRODUCTEXPORTSCREEN = new SecFunctionDef("costprofitexportscreen", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PRODUCTXMPIMPORT = new SecFunctionDef("costprofitxmpimportscreen", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PRODUCTMULTIPLEPRODUCTDETAIL = new SecFunctionDef("costprofitmultiproductdetail", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PRODUCTDETAIL = new SecFunctionDef("costprofitproductdetail", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PURCHASEORDERLIST = new SecFunctionDef("costprofitpuchaseorderlist", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PURCHASEORDERDETAIL = new SecFunctionDef("costprofitpuchaseorderdetail", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_RECIEVEORDERFORM = new SecFunctionDef("costprofitreceiveorderform", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_RECIEVEORDERLIST = new SecFunctionDef("costprofitreceiveorderlist", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_RETURNTOVENDOR = new SecFunctionDef("costprofitreturntovendor", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PRODUCTQUICKLOOK = new SecFunctionDef("costprofitproductquicklook", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_INVENTORYQTYBYLOCATION = new SecFunctionDef("costprofitinventoryqtybylocation", SecDefs.SYSTEM_COSTANDPROFIT);
        public static SecFunctionDef SYSTEM_COSTANDPROFIT_PURCHASEORDERREPORT = new SecFunctionDef("costprofitpurchaseorderreport", SecDefs.SYSTEM_COSTANDPROFIT);

        /// <summary>
        /// Mirrors the groups branch: users has the same three leaf actions. They are declared
        /// directly after it so that this field is assigned before they read it.
        /// </summary>
        public static SecFunctionDef SYSTEM_USERS = new SecFunctionDef("users", SecDefs.SYSTEM);
        public static SecFunctionDef SYSTEM_USERS_UPDATE = new SecFunctionDef("update", SecDefs.SYSTEM_USERS);
        public static SecFunctionDef SYSTEM_USERS_DELETE = new SecFunctionDef("delete", SecDefs.SYSTEM_USERS);
        public static SecFunctionDef SYSTEM_USERS_CREATE = new SecFunctionDef("create", SecDefs.SYSTEM_USERS);

        /// <summary>
        /// A direct child of system with no entries under it in this file. So is accountpurge
        /// below.
        /// </summary>
        public static SecFunctionDef SYSTEM_CHANGEDATABASE = new SecFunctionDef("changedatabase", SecDefs.SYSTEM);

        public static SecFunctionDef SYSTEM_ACCOUNT_PURGE = new SecFunctionDef("accountpurge", SecDefs.SYSTEM);
        #endregion

        #region JSMS
        /// <summary>
        /// The second root. It has no parent, and nearly all remaining entries descend from it
        /// through the branches declared below. register logs this entry's fullName, which is why
        /// reading it is enough to build the whole tree.
        /// </summary>
        public static SecFunctionDef JSMS = new SecFunctionDef("jsms");
        /// <summary>
        /// Groups seven tab entries: customer, inventory, orders, sales, web, reports and system.
        /// Each is a direct child, and none has children of its own in this file.
        /// </summary>
        public static SecFunctionDef JSMS_MAINSCREENTABS = new SecFunctionDef("mainscreentabs", SecDefs.JSMS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_CUSTOMER = new SecFunctionDef("customer", SecDefs.JSMS_MAINSCREENTABS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_INVENTORY = new SecFunctionDef("inventory", SecDefs.JSMS_MAINSCREENTABS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_ORDERS = new SecFunctionDef("orders", SecDefs.JSMS_MAINSCREENTABS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_SALES = new SecFunctionDef("sales", SecDefs.JSMS_MAINSCREENTABS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_WEB = new SecFunctionDef("web", SecDefs.JSMS_MAINSCREENTABS);
        public static SecFunctionDef JSMS_MAINSCREENTABS_REPORTS = new SecFunctionDef("reports", SecDefs.JSMS_MAINSCREENTABS);
        /// <summary>
        /// This "system" is a child of mainscreentabs and a different object from the SYSTEM root
        /// at the top, though the name string is the same.
        /// </summary>
        public static SecFunctionDef JSMS_MAINSCREENTABS_SYSTEM = new SecFunctionDef("system", SecDefs.JSMS_MAINSCREENTABS);

        /// <summary>
        /// The third root, with no parent. It sits inside the JSMS region, but the region has no
        /// effect on the tree, and no entry in this file passes it as a parent.
        /// </summary>
        public static SecFunctionDef SECURITY = new SecFunctionDef("security");

        /// <summary>
        /// Head of the inventory branch under jsms. Almost every entry until the end of this region
        /// descends from it through inventory.group, declared on the next line.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY = new SecFunctionDef("inventory", SecDefs.JSMS);
        /// <summary>
        /// Most inventory sub-branches hang from here: vendor, purchaseorder, products,
        /// inventorytask, inventoryaudit, the department/category/location entries and the menu
        /// entries. Its name string has a dot in it, but that dot is just part of one name, not an
        /// extra level.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP = new SecFunctionDef("inventory.group", SecDefs.JSMS_INVENTORY);
        /// <summary>
        /// The visible and enabled entries for the Excel import are siblings, both direct children
        /// of inventory.group. Neither is nested under the other, so each has its own position in
        /// the tree.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_EXCELIMPORT_VISIBLE = new SecFunctionDef("product.excelimport.visible", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_EXCELIMPORT_ENABLED = new SecFunctionDef("product.excelimport.enabled", SecDefs.JSMS_INVENTORY_GROUP);
        /// <summary>
        /// Vendor follows a list/details pattern that purchaseorder and receiveorder repeat: a list
        /// leaf, and a details entry with create, enable, delete and update beneath it.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR = new SecFunctionDef("vendor", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_LISTVIEW = new SecFunctionDef("list", SecDefs.JSMS_INVENTORY_GROUP_VENDOR);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_DETAILS = new SecFunctionDef("details", SecDefs.JSMS_INVENTORY_GROUP_VENDOR);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_DETAILS_CREATE = new SecFunctionDef("create", SecDefs.JSMS_INVENTORY_GROUP_VENDOR_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_DETAILS_ENABLE = new SecFunctionDef("enable", SecDefs.JSMS_INVENTORY_GROUP_VENDOR_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_DETAILS_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_INVENTORY_GROUP_VENDOR_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_VENDOR_DETAILS_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_INVENTORY_GROUP_VENDOR_DETAILS);
        /// <summary>
        /// Besides list and details, purchaseorder has a receiveall leaf that is a sibling of
        /// details, not one of its children.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER = new SecFunctionDef("purchaseorder", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_LISTVIEW = new SecFunctionDef("list", SecDefs.JSMS_INVENTORY_GROUP_PURCHASEORDER);
        /// <summary>
        /// Its children are the same four actions as vendor details, plus adminupdate on the last
        /// of them.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS = new SecFunctionDef("details", SecDefs.JSMS_INVENTORY_GROUP_PURCHASEORDER);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_RECEIVEALL = new SecFunctionDef("receiveall", SecDefs.JSMS_INVENTORY_GROUP_PURCHASEORDER);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS_CREATE = new SecFunctionDef("create", SecDefs.JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS_ENABLE = new SecFunctionDef("enable", SecDefs.JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS);
        /// <summary>
        /// One of the deepest entries. Tracing the parent arguments gives jsms, inventory,
        /// inventory.group, purchaseorder, details, adminupdate: six entries, with five ancestors
        /// above this one.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS_ADMINUPDATE = new SecFunctionDef("adminupdate", SecDefs.JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER = new SecFunctionDef("receiveorder", SecDefs.JSMS_INVENTORY);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_LISTVIEW = new SecFunctionDef("list", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_LISTVIEW_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER_LISTVIEW);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_LISTVIEW_CREATE = new SecFunctionDef("create", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER_LISTVIEW);
        /// <summary>
        /// Holds seven actions. Besides create, enable, delete and update, it adds void, unvoid and
        /// submit.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS = new SecFunctionDef("details", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_RECEIVEALL = new SecFunctionDef("receiveall", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_CREATE = new SecFunctionDef("create", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_ENABLE = new SecFunctionDef("enable", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        /// <summary>
        /// Void and unvoid are separate leaves, so each can be granted on its own. The sales branch
        /// under store repeats the same pair.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_VOID = new SecFunctionDef("void", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_UNVOID = new SecFunctionDef("unvoid", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS_SUBMIT = new SecFunctionDef("submit", SecDefs.JSMS_INVENTORY_GROUP_RECEIVEORDER_DETAILS);
        /// <summary>
        /// The name string is plural "products" while the field says PRODUCT. Everything under it
        /// keys off this object, not the string.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT = new SecFunctionDef("products", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_LISTVIEW = new SecFunctionDef("list", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT);
        /// <summary>
        /// Product details carries create, delete and update, the four visibility entries,
        /// inventory.adjust, and the print entry, which has its own child.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS = new SecFunctionDef("details", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_PRINT = new SecFunctionDef("print.visible", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_PRINTPREVIEW = new SecFunctionDef("print.enabled", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_PRINT);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_CREATE = new SecFunctionDef("create", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        /// <summary>
        /// The four details.* visibility entries that start here are each direct children of
        /// product details. The dotted prefix inside the string does not nest them under one
        /// another.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_COST_VISIBLE = new SecFunctionDef("details.costvisible", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_ACTIVE_VISIBLE = new SecFunctionDef("details.activevisible", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_QTY_ONORDER_VISIBLE = new SecFunctionDef("details.qtyonordervisible", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_SUGGESTEDPRODUCTS_VISIBLE = new SecFunctionDef("details.suggestedproducts.visible", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        /// <summary>
        /// A child of product details, separate from the adjust leaf under inventorytask below. The
        /// two are distinct objects with different parents.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_INVENTORY_ADJUST = new SecFunctionDef("inventory.adjust", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS);
        /// <summary>
        /// Holds two leaves, adjust and delete, with no list/details layer in between.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYTASK = new SecFunctionDef("inventorytask", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYTASK_ADJUST = new SecFunctionDef("adjust", SecDefs.JSMS_INVENTORY_GROUP_INVENTORYTASK);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYTASK_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_INVENTORY_GROUP_INVENTORYTASK);
        /// <summary>
        /// Its two leaves, seecosts and manager, are direct children. The field names describe them
        /// as abilities rather than screens.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYAUDIT = new SecFunctionDef("inventoryaudit", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYAUDIT_SEE_COSTS = new SecFunctionDef("seecosts", SecDefs.JSMS_INVENTORY_GROUP_INVENTORYAUDIT);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_INVENTORYAUDIT_CAN_BE_MANAGER = new SecFunctionDef("manager", SecDefs.JSMS_INVENTORY_GROUP_INVENTORYAUDIT);
        /// <summary>
        /// From here down to inventoryanalysis, each feature is declared as a pair: a plain name
        /// and a ".visible" name. Both are direct children of inventory.group, so the visible entry
        /// is a sibling of its feature, not beneath it.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DEPARTMENT = new SecFunctionDef("productdepartments", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_DEPARTMENT_VISIBLE = new SecFunctionDef("productdepartments.visible", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_CATEGORIES = new SecFunctionDef("productcategories", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_CATEGORIES_VISIBLE = new SecFunctionDef("productcategories.visible", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_LOCATIONS = new SecFunctionDef("productlocations", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_LOCATIONS_VISIBLE = new SecFunctionDef("productlocations.visible", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_IPADADMIN = new SecFunctionDef("productipad", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_IPADADMIN_VISIBLE = new SecFunctionDef("productipad.visible", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYRUN = new SecFunctionDef("productinventoryrun", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYRUN_VISIBLE = new SecFunctionDef("productinventoryrun.visible", SecDefs.JSMS_INVENTORY_GROUP);
        /// <summary>
        /// Unlike the .visible entries, this one is a child of productinventoryrun, declared two
        /// lines above. That is why it must come after that line.
        /// </summary>
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYRUN_DAILYRUNSETUP = new SecFunctionDef("productinventoryrun.dailyrunsetup", SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYRUN);
		public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYANALYSIS = new SecFunctionDef("productinventoryanalysis", SecDefs.JSMS_INVENTORY_GROUP);
		public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYANALYSIS_VISIBLE = new SecFunctionDef("productinventoryanalysis.visible", SecDefs.JSMS_INVENTORY_GROUP);
		/// <summary>
		/// The menu entries from here through storetransfers are direct children of inventory.group
		/// and have no children of their own.
		/// </summary>
		public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_VIEWS_VISIBLE = new SecFunctionDef("productviewsmenu.visible", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_UTILITIES_VISIBLE = new SecFunctionDef("productutilitiesmenu.visible", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_UTILITIES_STATUS_VISIBLE = new SecFunctionDef("productutilitiesmenu.productstatus", SecDefs.JSMS_INVENTORY_GROUP);
        public static SecFunctionDef JSMS_INVENTORY_GROUP_STORE_TRANSFERS = new SecFunctionDef("storetransfers", SecDefs.JSMS_INVENTORY_GROUP);

        public static SecFunctionDef JSMS_INVENTORY_GROUP_PRODUCT_SHOPIFY = new SecFunctionDef("product.shopify", SecDefs.JSMS_INVENTORY_GROUP);
        #endregion

        #region myprofile
        /// <summary>
        /// Head of the profile branch under jsms. Every entry in this region names it directly as
        /// parent.
        /// </summary>
        public static SecFunctionDef JSMS_MYPROFILE = new SecFunctionDef("myprofile", SecDefs.JSMS);
        /// <summary>
        /// Cashdrawers and group use plain names. The entries after them repeat "myprofile." inside
        /// their own name strings as well as having myprofile as parent.
        /// </summary>
        public static SecFunctionDef JSMS_MYPROFILE_CASHDRAWERS = new SecFunctionDef("cashdrawers", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_GROUP = new SecFunctionDef("group", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SYSTEMSETTINGS = new SecFunctionDef("myprofile.systemsettings", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_MOVEINVENTORY = new SecFunctionDef("myprofile.moveinventory", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_GIFTCARDCHECK = new SecFunctionDef("myprofile.giftcardcheck", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_PRINTGIFTRECEIPT = new SecFunctionDef("myprofile.printgiftreceipt", SecDefs.JSMS_MYPROFILE);
        /// <summary>
        /// Despite the field name, this is a sibling of moveinventory, not its child: both pass
        /// JSMS_MYPROFILE as parent.
        /// </summary>
        public static SecFunctionDef JSMS_MYPROFILE_MOVEINVENTORY_ALLOWNEGATIVE = new SecFunctionDef("myprofile.moveinventory.allownegative", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWSALES = new SecFunctionDef("myprofile.showsales", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWMYUTILTIES = new SecFunctionDef("myprofile.showmyutilities", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWSALESCHART = new SecFunctionDef("myprofile.showsalesgraph", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWULTRAINTERFACE = new SecFunctionDef("myprofile.ultrainterface", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_FISCALPRINTERS = new SecFunctionDef("myprofile.fiscalprinters", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_TAKEINVENTORY = new SecFunctionDef("myprofile.takeinventory", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWCLOSESTORE = new SecFunctionDef("myprofile.closestore", SecDefs.JSMS_MYPROFILE);
        public static SecFunctionDef JSMS_MYPROFILE_SHOWCONNECTCLARISA = new SecFunctionDef("myprofile.connectclarisa", SecDefs.JSMS_MYPROFILE);
		#endregion

		#region Web
		/// <summary>
		/// A short branch: web under jsms, webgroup under it, and two leaves. The string "web" is
		/// also used by the mainscreentabs child above, but that is a different object with a
		/// different parent.
		/// </summary>
		public static SecFunctionDef JSMS_WEB = new SecFunctionDef("web", SecDefs.JSMS);
        public static SecFunctionDef JSMS_WEB_GROUP = new SecFunctionDef("webgroup", SecDefs.JSMS_WEB);
        public static SecFunctionDef JSMS_WEB_GROUP_CATEGORIES = new SecFunctionDef("webcategories", SecDefs.JSMS_WEB_GROUP);
        public static SecFunctionDef JSMS_WEB_GROUP_BATCHORDERS = new SecFunctionDef("webbatchorders", SecDefs.JSMS_WEB_GROUP);
        #endregion

        #region customer
        /// <summary>
        /// Head of the customer branch under jsms, with an export leaf, the group sub-branch and
        /// its two sub-branches below.
        /// </summary>
        public static SecFunctionDef JSMS_CUSTOMER = new SecFunctionDef("customer", SecDefs.JSMS);

		/// <summary>
		/// A direct child of customer, not of customer group, so it sits one level higher than the
		/// details actions.
		/// </summary>
		public static SecFunctionDef JSMS_CUSTOMER_EXPORT_EXCEL = new SecFunctionDef("customer_export_excel", SecDefs.JSMS_CUSTOMER);

        /// <summary>
        /// Splits into a view leaf and two sub-branches, details and personofinterest. Each has
        /// create, update, delete and print leaves.
        /// </summary>
        public static SecFunctionDef JSMS_CUSTOMER_GROUP = new SecFunctionDef("group", SecDefs.JSMS_CUSTOMER);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_VIEW = new SecFunctionDef("view", SecDefs.JSMS_CUSTOMER_GROUP);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS = new SecFunctionDef("details", SecDefs.JSMS_CUSTOMER_GROUP);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_CUSTOMER_GROUP_DETAILS);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_CUSTOMER_GROUP_DETAILS);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_CREATE = new SecFunctionDef("create", SecDefs.JSMS_CUSTOMER_GROUP_DETAILS);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_PRINT = new SecFunctionDef("print", SecDefs.JSMS_CUSTOMER_GROUP_DETAILS);
        /// <summary>
        /// Details also has houseaccount_visible and change_identity, which personofinterest does
        /// not have.
        /// </summary>
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_HOUSEACCOUNT_VISIBLE = new SecFunctionDef("houseaccount_visible", SecDefs.JSMS_CUSTOMER_GROUP_DETAILS);

        public static SecFunctionDef JSMS_CUSTOMER_GROUP_DETAILS_CHANGE_IDENTITY = new SecFunctionDef("change_identity", SecDefs.JSMS_CUSTOMER_GROUP_DETAILS);
        /// <summary>
        /// A sibling of details under customer group, built the same way, so its four leaves are
        /// separate objects from the details ones with the same names.
        /// </summary>
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_PERSONOFINTEREST = new SecFunctionDef("personofinterest", SecDefs.JSMS_CUSTOMER_GROUP);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_PERSONOFINTEREST_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_CUSTOMER_GROUP_PERSONOFINTEREST);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_PERSONOFINTEREST_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_CUSTOMER_GROUP_PERSONOFINTEREST);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_PERSONOFINTEREST_CREATE = new SecFunctionDef("create", SecDefs.JSMS_CUSTOMER_GROUP_PERSONOFINTEREST);
        public static SecFunctionDef JSMS_CUSTOMER_GROUP_PERSONOFINTEREST_PRINT = new SecFunctionDef("print", SecDefs.JSMS_CUSTOMER_GROUP_PERSONOFINTEREST);
        #endregion

        #region store
        /// <summary>
        /// Head of the store branch under jsms. Its sub-branches are sales, returns, layaways,
        /// service, specialorder and exchange, with several plain leaves alongside.
        /// </summary>
        public static SecFunctionDef JSMS_STORE = new SecFunctionDef("store", SecDefs.JSMS);
        public static SecFunctionDef JSMS_STORE_PARKED_VIEW = new SecFunctionDef("parkedview", SecDefs.JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_ALLINVOICE_VIEW = new SecFunctionDef("allinvoiceview", SecDefs.JSMS_STORE);
        /// <summary>
        /// Holds twelve leaves, from receiptreprint through changecommision, plus
        /// changepaymenttype, which is declared further down among the returns entries.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_SALES = new SecFunctionDef("sales", SecDefs.JSMS_STORE);
        /// <summary>
        /// A direct child of store, not of sales, though the field name starts with
        /// JSMS_STORE_SALE.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_SALE_DISCOUNT = new SecFunctionDef("discounts", SecDefs.JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_SALES_RECEIPTREPRINT = new SecFunctionDef("receiptreprint", SecDefs.JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_VIEW = new SecFunctionDef("view", SecDefs.JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_CREATE = new SecFunctionDef("create", SecDefs.JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_CHANGECUSTOMER = new SecFunctionDef("changecustomer", SecDefs.JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_VOID = new SecFunctionDef("void", SecDefs.JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_UNVOID = new SecFunctionDef("unvoid", SecDefs.JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_CONVERTTOPRESELECT = new SecFunctionDef("converttopreselect", SecDefs.JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_ROLLBACKTOINPROGRESS = new SecFunctionDef("rollbacktoinprogress", SecDefs.JSMS_STORE_SALES);
        public static SecFunctionDef JSMS_STORE_SALES_CHANGECOMMISION = new SecFunctionDef("changecommision", SecDefs.JSMS_STORE_SALES);

        /// <summary>
        /// Returns has view, create, delete and update leaves and two returns.manual* entries. Line
        /// order inside the region does not decide membership.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_RETURNS = new SecFunctionDef("returns", SecDefs.JSMS_STORE);
        /// <summary>
        /// Declared among the returns entries, but it passes JSMS_STORE_SALES as parent, so it is
        /// the twelfth child of sales. It works here only because sales is declared above.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_SALES_CHANGEPAYMENTTYPE = new SecFunctionDef("changepaymenttype", SecDefs.JSMS_STORE_SALES);
        /// <summary>
        /// Both manual-return entries are direct children of returns, and their strings carry a
        /// "returns." prefix of their own.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_RETURN_MANUAL_CHANGEAMT = new SecFunctionDef("returns.manualamountedit", SecDefs.JSMS_STORE_RETURNS);
        public static SecFunctionDef JSMS_STORE_RETURN_MANUAL_ALLOW = new SecFunctionDef("returns.manualallow", SecDefs.JSMS_STORE_RETURNS);
        public static SecFunctionDef JSMS_STORE_RETURNS_VIEW = new SecFunctionDef("view", SecDefs.JSMS_STORE_RETURNS);
        public static SecFunctionDef JSMS_STORE_RETURNS_CREATE = new SecFunctionDef("create", SecDefs.JSMS_STORE_RETURNS);
        public static SecFunctionDef JSMS_STORE_RETURNS_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_STORE_RETURNS);
        public static SecFunctionDef JSMS_STORE_RETURNS_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_STORE_RETURNS);

        /// <summary>
        /// Layaways, service, specialorder and exchange each follow one template: a branch under
        /// store with view, create, delete and update leaves.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_LAYAWAYS = new SecFunctionDef("layaways", SecDefs.JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_LAYAWAYS_VIEW = new SecFunctionDef("view", SecDefs.JSMS_STORE_LAYAWAYS);
        public static SecFunctionDef JSMS_STORE_LAYAWAYS_CREATE = new SecFunctionDef("create", SecDefs.JSMS_STORE_LAYAWAYS);
        public static SecFunctionDef JSMS_STORE_LAYAWAYS_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_STORE_LAYAWAYS);
        public static SecFunctionDef JSMS_STORE_LAYAWAYS_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_STORE_LAYAWAYS);

        public static SecFunctionDef JSMS_STORE_SERVICE = new SecFunctionDef("service", SecDefs.JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_SERVICE_VIEW = new SecFunctionDef("view", SecDefs.JSMS_STORE_SERVICE);
        public static SecFunctionDef JSMS_STORE_SERVICE_CREATE = new SecFunctionDef("create", SecDefs.JSMS_STORE_SERVICE);
        public static SecFunctionDef JSMS_STORE_SERVICE_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_STORE_SERVICE);
        public static SecFunctionDef JSMS_STORE_SERVICE_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_STORE_SERVICE);

        public static SecFunctionDef JSMS_STORE_SPECIALORDER = new SecFunctionDef("specialorder", SecDefs.JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_SPECIALORDER_VIEW = new SecFunctionDef("view", SecDefs.JSMS_STORE_SPECIALORDER);
        public static SecFunctionDef JSMS_STORE_SPECIALORDER_CREATE = new SecFunctionDef("create", SecDefs.JSMS_STORE_SPECIALORDER);
        public static SecFunctionDef JSMS_STORE_SPECIALORDER_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_STORE_SPECIALORDER);
        public static SecFunctionDef JSMS_STORE_SPECIALORDER_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_STORE_SPECIALORDER);

        public static SecFunctionDef JSMS_STORE_EXCHANGE = new SecFunctionDef("exchange", SecDefs.JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_EXCHANGE_VIEW = new SecFunctionDef("view", SecDefs.JSMS_STORE_EXCHANGE);
        public static SecFunctionDef JSMS_STORE_EXCHANGE_CREATE = new SecFunctionDef("create", SecDefs.JSMS_STORE_EXCHANGE);
        public static SecFunctionDef JSMS_STORE_EXCHANGE_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_STORE_EXCHANGE);
        public static SecFunctionDef JSMS_STORE_EXCHANGE_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_STORE_EXCHANGE);

        /// <summary>
        /// These last three are direct children of store with no children of their own.
        /// </summary>
        public static SecFunctionDef JSMS_STORE_PAYMENT_SHOWDEBIT = new SecFunctionDef("showdebit", SecDefs.JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_WEBORDER_IMPORTERROR = new SecFunctionDef("importerror", SecDefs.JSMS_STORE);
        public static SecFunctionDef JSMS_STORE_CHANGE_LOCATION = new SecFunctionDef("changelocation", SecDefs.JSMS_STORE);
        #endregion

        #region tools
        /// <summary>
        /// Head of the tools branch under jsms. The reference sub-branch goes four levels deep:
        /// reference, group, detail, then the create, update and delete leaves.
        /// </summary>
        public static SecFunctionDef JSMS_TOOLS = new SecFunctionDef("tools", SecDefs.JSMS);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE = new SecFunctionDef("reference", SecDefs.JSMS_TOOLS);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE_GROUP = new SecFunctionDef("group", SecDefs.JSMS_TOOLS_REFERENCE);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE_GROUP_DETAIL = new SecFunctionDef("detail", SecDefs.JSMS_TOOLS_REFERENCE_GROUP);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE_GROUP_DETAIL_CREATE = new SecFunctionDef("create", SecDefs.JSMS_TOOLS_REFERENCE_GROUP_DETAIL);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE_GROUP_DETAIL_UPDATE = new SecFunctionDef("update", SecDefs.JSMS_TOOLS_REFERENCE_GROUP_DETAIL);
        public static SecFunctionDef JSMS_TOOLS_REFERENCE_GROUP_DETAIL_DELETE = new SecFunctionDef("delete", SecDefs.JSMS_TOOLS_REFERENCE_GROUP_DETAIL);

        /// <summary>
        /// Messages and pictureutility are direct leaves of tools.
        /// </summary>
        public static SecFunctionDef JSMS_TOOLS_MESSAGES = new SecFunctionDef("messages", SecDefs.JSMS_TOOLS);
        public static SecFunctionDef JSMS_TOOLS_PICTUREUTILITY = new SecFunctionDef("pictureutility", SecDefs.JSMS_TOOLS);


        /// <summary>
        /// Placed in the tools region but parented to jsms directly, so file and its group child
        /// sit beside tools, not inside it.
        /// </summary>
        public static SecFunctionDef JSMS_FILE = new SecFunctionDef("file", SecDefs.JSMS);
        public static SecFunctionDef JSMS_FILE_GROUP = new SecFunctionDef("group", SecDefs.JSMS_FILE);
        #endregion

        #region reports
        /// <summary>
        /// Head of the reports branch under jsms. Everything else in this region hangs from the
        /// group entry on the next line.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS = new SecFunctionDef("reports", SecDefs.JSMS);
        /// <summary>
        /// Parent of the designer entry and of five report families: sales, inventory,
        /// customerreports, employeeReports and, through sales, the comparison and classification
        /// reports.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS = new SecFunctionDef("group", SecDefs.JSMS_REPORTS);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_REPORTDESIGNER = new SecFunctionDef("desginer", SecDefs.JSMS_REPORTS_GROUPS);

        /// <summary>
        /// Sales report families usually pair a report entry with a "_changeday" child and
        /// sometimes a "_showprofit" child. Each child is declared right after its report so the
        /// parent is already assigned.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES = new SecFunctionDef("sales", SecDefs.JSMS_REPORTS_GROUPS);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_SUMMARY = new SecFunctionDef("salessummary", SecDefs.JSMS_REPORTS_GROUPS_SALES);
        /// <summary>
        /// The changeday and showprofit leaves of one report are separate from those of every other
        /// report, so each can be granted per report.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_SUMMARY_CHANGEDAY = new SecFunctionDef("salessummary_changeday", SecDefs.JSMS_REPORTS_GROUPS_SALES_SUMMARY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_SUMMARY_SHOWPROFIT = new SecFunctionDef("salessummary_showprofit", SecDefs.JSMS_REPORTS_GROUPS_SALES_SUMMARY);

        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_FINANCIAL_SUMMARY = new SecFunctionDef("salesfinancialsummary", SecDefs.JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_FINANCIAL_SUMMARY_CHANGEDAY = new SecFunctionDef("salesfinancialsummary_changeday", SecDefs.JSMS_REPORTS_GROUPS_SALES_FINANCIAL_SUMMARY);

        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_DETAIL_SUMMARY = new SecFunctionDef("salesdetailsummary", SecDefs.JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_DETAIL_SUMMARY_CHANGEDAY = new SecFunctionDef("salesdetailsummary_changeday", SecDefs.JSMS_REPORTS_GROUPS_SALES_DETAIL_SUMMARY);

        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY = new SecFunctionDef("salesvendorsummary", SecDefs.JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY_CHANGEDAY = new SecFunctionDef("salesvendorsummary_changeday", SecDefs.JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY_SHOWPROFIT = new SecFunctionDef("salesvendorsummary_showprofit", SecDefs.JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY);

        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_PAYWARE_SUMMARY = new SecFunctionDef("salespaywaresummary", SecDefs.JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_PAYWARE_SUMMARY_CHANGEDAY = new SecFunctionDef("salespaywaresummary", SecDefs.JSMS_REPORTS_GROUPS_SALES_PAYWARE_SUMMARY);




        public static SecFunctionDef JSMS_REPORTS_GROUPS_RUA_REPORT = new SecFunctionDef("ruareport", SecDefs.JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_RUA_REPORT_DETAIL = new SecFunctionDef("ruareportdetail", SecDefs.JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SV_REPORT = new SecFunctionDef("svreport", SecDefs.JSMS_REPORTS_GROUPS_SALES);

        /// <summary>
        /// Salescomparison carries both showprofit and changeday children, like the employee
        /// comparison entries that follow.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_COMPARISON = new SecFunctionDef("salescomparison", SecDefs.JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_COMPARISON_SHOWPROFIT = new SecFunctionDef("salescomparison_showprofit", SecDefs.JSMS_REPORTS_GROUPS_SALES_COMPARISON);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_COMPARISON_CHANGEDAY = new SecFunctionDef("salescomparison_changeday", SecDefs.JSMS_REPORTS_GROUPS_SALES_COMPARISON);

        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON = new SecFunctionDef("salesemployeecomparison", SecDefs.JSMS_REPORTS_GROUPS_SALES);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON_SHOWPROFIT = new SecFunctionDef("salesemployeecomparison_showprofit", SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON_CHANGEDAY = new SecFunctionDef("salesemployeecomparison_changeday", SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON);

        /// <summary>
        /// A direct child of the sales report group with a single changeday child.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_CLASSIFICATION = new SecFunctionDef("salesclassification", SecDefs.JSMS_REPORTS_GROUPS_SALES);
        /// <summary>
        /// The parent passed is the classification entry declared just above, which is already
        /// assigned when this initializer runs.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_SALES_CLASSIFICATION_CHANGEDAY = new SecFunctionDef("salesclassification_changeday", SecDefs.JSMS_REPORTS_GROUPS_SALES_CLASSIFICATION);


        /// <summary>
        /// The inventory report family under the report group. Inventorysummary has four children:
        /// changeday, plus bottom and top visibility.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY = new SecFunctionDef("inventory", SecDefs.JSMS_REPORTS_GROUPS);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY = new SecFunctionDef("inventorysummary", SecDefs.JSMS_REPORTS_GROUPS_INVENTORY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY_CHANGEDAY = new SecFunctionDef("inventorysummary_changeday", SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY);
        /// <summary>
        /// Bottom and top visibility are siblings under inventorysummary, so one can be granted
        /// without the other.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY_BOTTOM_VISIBLE = new SecFunctionDef("inventorysummary_bottom_visible", SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY_TOP_VISIBLE = new SecFunctionDef("inventorysummary_top_visible", SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY);

        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_REORDER = new SecFunctionDef("inventoryreorder", SecDefs.JSMS_REPORTS_GROUPS_INVENTORY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_REORDER_CHANGEDAY = new SecFunctionDef("inventoryreorder_changeday", SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_REORDER);

        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_MOVE_SUMMARY = new SecFunctionDef("inventorymovesummary", SecDefs.JSMS_REPORTS_GROUPS_INVENTORY);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORY_MOVE_SUMMARY_CHANGEDAY = new SecFunctionDef("inventorymovesummary_changeday", SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_MOVE_SUMMARY);

        /// <summary>
        /// A report entry under inventory reports with no children in this file.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_INVENTORYTAGS = new SecFunctionDef("inventorytags", SecDefs.JSMS_REPORTS_GROUPS_INVENTORY);

        /// <summary>
        /// Three customer reports follow, each declared with its own "_changeday" child directly
        /// under it.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER = new SecFunctionDef("customerreports", SecDefs.JSMS_REPORTS_GROUPS);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_NEW = new SecFunctionDef("customerreportsnew", SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_NEW_CHANGEDAY = new SecFunctionDef("customerreportsnew_changeday", SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER_NEW);

        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_VENDOR_SALES = new SecFunctionDef("customerreportsvendorsales", SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_VENDOR_SALES_CHANGEDAY = new SecFunctionDef("customerreportsvendorsales_changeday", SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER_VENDOR_SALES);

        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_AMOUNT_SALES = new SecFunctionDef("customerreportsales", SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_CUSTOMER_AMOUNT_SALES_CHANGEDAY = new SecFunctionDef("customerreportsales_changeday", SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER_AMOUNT_SALES);


        /// <summary>
        /// The employee report family under the report group has one timeclock report. That report
        /// has a day-change child and an edit child.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE = new SecFunctionDef("employeeReports", SecDefs.JSMS_REPORTS_GROUPS);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK = new SecFunctionDef("employeeReports_timeclock", SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE);
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK_CHANGEDAY = new SecFunctionDef("employeeReports_timeclock_change", SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK);
        /// <summary>
        /// The edit leaf is a sibling of the day-change leaf under timeclock, not nested under it.
        /// </summary>
        public static SecFunctionDef JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK_EDIT = new SecFunctionDef("employeeReports_timeclock_edit", SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK);


        #endregion

        #region ipad
        /// <summary>
        /// The ipad branch under jsms has seven direct leaves and no deeper levels.
        /// </summary>
        public static SecFunctionDef JSMS_IPAD = new SecFunctionDef("ipad", SecDefs.JSMS);

        /// <summary>
        /// Separate from SYSTEM_LOGIN despite the same string, since this one's parent is the ipad
        /// entry.
        /// </summary>
        public static SecFunctionDef JSMS_IPAD_LOGIN = new SecFunctionDef("login", SecDefs.JSMS_IPAD);
        public static SecFunctionDef JSMS_IPAD_INVENTORYTASK = new SecFunctionDef("inventorytask", SecDefs.JSMS_IPAD);
        public static SecFunctionDef JSMS_IPAD_CREATESALE = new SecFunctionDef("createsale", SecDefs.JSMS_IPAD);
        public static SecFunctionDef JSMS_IPAD_MOVEINVENTORY = new SecFunctionDef("moveinventory", SecDefs.JSMS_IPAD);
        public static SecFunctionDef JSMS_IPAD_PARKEDINVOICES = new SecFunctionDef("parkedinvoices", SecDefs.JSMS_IPAD);
        public static SecFunctionDef JSMS_IPAD_MANAGEMENTAREA = new SecFunctionDef("managementarea", SecDefs.JSMS_IPAD);
        /// <summary>
        /// Distinct from the store discounts entry; the two are different objects under different
        /// parents.
        /// </summary>
        public static SecFunctionDef JSMS_IPAD_CANDISCOUNT = new SecFunctionDef("candiscount", SecDefs.JSMS_IPAD);


        #endregion
    }
}
