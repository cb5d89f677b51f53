using DevExpress.Xpo;

namespace Galtefen.CYDETIA.Application.Product
{
    /// <summary>
    /// The purchase order screen's Excel import: the clipboard import of style numbers and
    /// quantities that the received order import already is (its rows are checked against the
    /// products of the order's unit of work, and Items holds them when it returns OK).
    /// </summary>
    public class PurchaseOrderExcelImport : Galtefen.JSMS.Application.Product.ReceivedOrderExcelImport
    {
        public PurchaseOrderExcelImport(UnitOfWork uow) : base(uow)
        {
            Text = "Import Purchase Order Lines";
        }
    }
}
