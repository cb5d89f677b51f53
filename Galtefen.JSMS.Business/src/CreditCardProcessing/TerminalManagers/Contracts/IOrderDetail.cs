/*
 * One order line with a settable quantity, description and line total.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts
{
    public interface IOrderDetail
    {
        int qty { get; set; }
        string description { get; set; }
        decimal total { get; set; }

    }
}
