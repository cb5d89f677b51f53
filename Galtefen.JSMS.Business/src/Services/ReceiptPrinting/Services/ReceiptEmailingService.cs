/*
 * Declares an empty receipt emailing class that has no members and no behaviour.
 */
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Services
{
    public class ReceiptEmailingService
    {
    }
}
