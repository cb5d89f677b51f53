using System;

namespace Galtefen.JSMS.Business.Model
{
    public enum CustomerPolicyState
    {
        NotShown = 0,               // no opt in dialog has been presented to the customer
        ShowRequested = 5,          // an opt in dialog has been requested
        Shown = 10,                 // a dialog has been shwon to the customer
        OptedIn = 100,              // customer opted in
        OptedOut = -100             // customer opted out
    }

    public enum CalendarType
    {
        Fiscal = 1,
        Calendar = 2,
        // The names the goal review screen uses.
        FISCAL = Fiscal,
        CALENDAR = Calendar
    }

    public enum CustomerPolicyShowEventDevice
    {
        Unknown = 0,
        Windows = 1,
        iPad = 2,

        // The sale screen's name for the desktop client showing the policy.
        External = Windows
    }

    public enum DefaultLocationType
    {
        Invoice = 1,
        PurchaseOrderReceipt = 2,
        ReservedForLayaway = 3,
        SpecialOrders = 4,
        Inventory = 5,
        System = 6,
        DamagedPieces = 7
    }

    public enum GetewayTransactionType
    {
       Authorize=1,
       Capture=2,
       Credit=3,
       Void=4
    }
}
