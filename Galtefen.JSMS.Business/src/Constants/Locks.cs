/*
 * Holds six short string constants; five end in an underscore so text can be appended after them,
 * and one does not.
 */
using System;

namespace Galtefen.JSMS.Business.Constants
{
    public class Locks
    {
        public const String CloudManagedEntitySync = "CMES_";
        public const String InterStoreTransfersProcessIncomingECom = "ISTP_";
        public const String InterStoreTransfersCreateEComTransfers = "ISTE_";
        public const String InterStoreTransfersProcessIncoming = "ISTPI_";
        public const String CloudStoreDataService_Pulling = "CSDE_P";
        public const String RepV3ValidationJobScheduleRunner = "RV3RSC_";

    }
}
