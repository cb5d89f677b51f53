/*
 * Rate is a long, so it holds no fractional digits itself; Active and Deleted are separate flags.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class ForeignCurrencyPaymentExchangeRateMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string ForeignCurrencyCode { get; set; }

        public long Rate { get; set; }

        public bool Active { get; set; }

        public bool Deleted { get; set; }
    }
}
