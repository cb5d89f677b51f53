/*
 * Holds one store review line: a goal, a month-to-date figure and a last-year result, the ratios
 * between them, and a stretch version scaled by a fractional percentage. LoadData fills every
 * property in one call from the values passed in.
 */
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Goals
{
    public class GoalStoreReviewViewModel
    {
        private GoalSalesHistoryService _service;

        public GoalStoreReviewViewModel()
        {
            _service = new GoalSalesHistoryService();
        }

        public string Description { get; set; }
		public decimal? Goal { get; set; }
        public decimal? MTD { get; set; }
        public decimal? PercentOfGoal { get; set; }
        public decimal? LYResults { get; set; }
        public decimal? GoalPercentOverLY { get; set; }

		public decimal? StretchGoal { get; set; }
		public decimal? StretchMTD { get; set; }
		public decimal? StretchPercentOfGoal { get; set; }
		public decimal? StretchLYResults { get; set; }
		public decimal? StretchGoalPercentOverLY { get; set; }

		public decimal? StretchPercentage { get; set; }

		public void LoadData(string description, decimal? goal, decimal? stretchPercentage, Goal entity, decimal mtd, decimal lyResults)
		{
            var er = 1;

            Description = description;
            Goal = goal;

			StretchPercentage = stretchPercentage;
			MTD = mtd;

            // MTD 80 against goal 100 gives 0.8; a zero goal gives 0, and a null goal gives null.
            PercentOfGoal = Goal == 0 ? 0 : MTD / Goal;

            LYResults = lyResults;
            // This divides the goal by last year's result: goal 100 and last year 125 give 0.8.
            GoalPercentOverLY = LYResults == 0 ? 0 : Goal / lyResults;

            // A stretch fraction of 0.1 turns goal 100 into 110, and below it turns last year's
            // 125 into 137.5.
            StretchGoal = (Goal * StretchPercentage) + Goal;
            StretchMTD = MTD;
            StretchPercentOfGoal = StretchGoal == 0 ? 0 : MTD / StretchGoal;
            StretchLYResults = (LYResults * StretchPercentage) + LYResults;

            StretchGoalPercentOverLY = Goal == 0 ? 0 : er - ((Goal - StretchLYResults) / Goal);
        }
    }
}
