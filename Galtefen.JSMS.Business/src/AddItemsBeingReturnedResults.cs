/*
 * Result of adding returned items: whether they were added, and whether the day count made the
 * return tax free.
 */
using Galtefen.JSMS.Business.DataAccess;
using DevExpress.Xpo;

public class AddItemsBeingReturnedResults
{
    public bool ItemsAdded { get; set; }
    public bool ReturnWasSetTaxFreeBecauseOfDays { get; set; }
    public int NumberOfDaysSincePurchase { get; set; }
    public int NumberOfDaysLimit { get; set; }
}
