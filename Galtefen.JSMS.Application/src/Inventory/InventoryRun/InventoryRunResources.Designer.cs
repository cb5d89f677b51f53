namespace Galtefen.JSMS.Application.Inventory.InventoryRun {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class InventoryRunResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InventoryRunResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Galtefen.JSMS.Application.Inventory.InventoryRun.InventoryRunResources", typeof(InventoryRunResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of runs per location must be between 1 and 4..
        /// </summary>
        public static string InvenotryAuditNumberOfRunsPerLocation {
            get {
                return ResourceManager.GetString("InvenotryAuditNumberOfRunsPerLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An inventory audit is in progress. Only its audit manager or an administrator can log in..
        /// </summary>
        public static string InventoryAuditAuditInProgress {
            get {
                return ResourceManager.GetString("InventoryAuditAuditInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the audit manager..
        /// </summary>
        public static string InventoryAuditAuditManager {
            get {
                return ResourceManager.GetString("InventoryAuditAuditManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the discrepancy location..
        /// </summary>
        public static string InventoryAuditDiscrepancyLocation {
            get {
                return ResourceManager.GetString("InventoryAuditDiscrepancyLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the name of the audit..
        /// </summary>
        public static string InventoryAuditName {
            get {
                return ResourceManager.GetString("InventoryAuditName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select an inventory task type..
        /// </summary>
        public static string InventoryRun_Please_Select_an_Inventory_Task_type {
            get {
                return ResourceManager.GetString("InventoryRun_Please_Select_an_Inventory_Task_type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A location is required..
        /// </summary>
        public static string InventoryTaskDetailNew_ALocationIsRequired {
            get {
                return ResourceManager.GetString("InventoryTaskDetailNew_ALocationIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a sales associate..
        /// </summary>
        public static string InventoryTaskDetailNew_PleaseSelectSalesAssociate {
            get {
                return ResourceManager.GetString("InventoryTaskDetailNew_PleaseSelectSalesAssociate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A vendor and a location must be selected..
        /// </summary>
        public static string InventoryTaskDetailNew_VendorLocationMustSelect {
            get {
                return ResourceManager.GetString("InventoryTaskDetailNew_VendorLocationMustSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location: {0}.
        /// </summary>
        public static string InventoryTaskDetail_Location {
            get {
                return ResourceManager.GetString("InventoryTaskDetail_Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  - User: {0}.
        /// </summary>
        public static string InventoryTaskDetail_User {
            get {
                return ResourceManager.GetString("InventoryTaskDetail_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  - Vendor: {0}.
        /// </summary>
        public static string InventoryTaskDetail_Vendor {
            get {
                return ResourceManager.GetString("InventoryTaskDetail_Vendor", resourceCulture);
            }
        }
    }
}
