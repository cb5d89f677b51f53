/*
 * Holds four counters from one validation pass, which ValidatorCheckpoint adds into its running
 * totals.
 */
namespace Galtefen.JSMS.Business.Model
{
    public class ValidationResults {
        public int Matched { get; set; }
        public int Deleted { get; set; }
        public int Created { get; set; }
        public int Updated { get; set; }
    }
}
