using Galtefen.JSMS.Business.CentralServices;
using Galtefen.JSMS.Business.CentralServices.Inventory;
using Galtefen.JSMS.Business.Common;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Extensions;
using Galtefen.JSMS.Business.Inventory;
using Galtefen.JSMS.Business.Model.Core.Products;
using Galtefen.JSMS.Business.Model.Core.SalesTransaction;
using Galtefen.JSMS.Business.Model.Core.SaleTask.StoreManagement;
using Galtefen.JSMS.Common.ClassConstants;
using Galtefen.JSMS.Common.Settings;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Core.SaleTask;

/// <summary>
/// Result of adding returned items; when the purchase is older than NumberOfDaysLimit, the return
/// is flagged tax-free and both day counts are reported.
/// </summary>
public class AddItemsBeingReturnedResults
{
    public bool ItemsAdded { get; set; }
    public bool ReturnWasSetTaxFreeBecauseOfDays { get; set; }
    public int NumberOfDaysSincePurchase { get; set; }
    public int NumberOfDaysLimit { get; set; }
}
