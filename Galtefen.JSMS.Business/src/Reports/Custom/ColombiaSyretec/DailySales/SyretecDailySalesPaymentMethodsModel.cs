/*
 * Holds one payment-method row of the Syretec daily sales report, where Code and Name are read
 * from the parent report model on each get and the payment type and amount are set per row.
 */
namespace Galtefen.JSMS.Business.Reports.Custom.ColombiaSyretec.DailySales
{
    public class SyretecDailySalesPaymentMethodsModel
    {
        #region Variables
        /// <summary>
        /// Parent report whose Code and Name every row exposes; if it is null, reading either
        /// property throws.
        /// </summary>
        private SyretecDailySalesReportModel _mainModel;
        #endregion Variables

        #region Constructor
        public SyretecDailySalesPaymentMethodsModel(SyretecDailySalesReportModel mainModel)
        {
            _mainModel = mainModel;
        }
        #endregion Constructor

        #region Properties
        public string Code
        {
            get
            {
                return _mainModel.Code;
            }
        }
        public string Name
        {
            get
            {
                return _mainModel.Name;
            }
        }
        public string PaymentTypeCode
        {
            get; set;
        }
        public string PaymentTypeDescription
        {
            get; set;
        }
        /// <summary>
        /// Decimal amount for this payment type; no sign or range check is made here.
        /// </summary>
        public decimal Amount
        {
            get; set;
        }
        #endregion Properties
    }
}
