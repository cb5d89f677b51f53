namespace Galtefen.JSMS.Business.Model.Goals
{
    /// <summary>
    /// A month's goals as the goal screen edits them: the store goals, the suggested employee
    /// goals, and the conversion goal in percent (25 for 25%).
    /// </summary>
    public class GoalViewModel
    {
        public decimal? StoreGoalSalesGoal { get; set; }
        public decimal? StoreGoalADSGoal { get; set; }
        public decimal? StoreGoalAURGoal { get; set; }
        public decimal? StoreGoalUPTGoal { get; set; }
        public decimal? StoreGoalConversionGoal { get; set; }

        public decimal? SuggestedSalesGoal { get; set; }
        public decimal? SuggestedADSGoal { get; set; }
        public decimal? SuggestedAURGoal { get; set; }
        public decimal? SuggestedUPTGoal { get; set; }

        /// <summary>
        /// Completes the store goals before they are copied to the goal: AUR is sales per unit,
        /// so with ADS and UPT set it is ADS / UPT when left empty.
        /// </summary>
        public void MapToGoal()
        {
            if (StoreGoalAURGoal == null && StoreGoalADSGoal != null && StoreGoalUPTGoal.GetValueOrDefault() != 0)
                StoreGoalAURGoal = decimal.Round(StoreGoalADSGoal.Value / StoreGoalUPTGoal.Value, 2);
        }

        /// <summary>A percentage as the fraction it stands for (25 -> 0.25); null stays null.</summary>
        public static decimal? PercentAbsolut(decimal? percent) => percent / 100m;
    }
}
