namespace Galtefen.JSMS.Application.TabControls.Reports.Goals
{
    /// <summary>
    /// The goal review's ratios as the percentages it shows: a conversion of 0.25 (tickets over
    /// traffic) reads 25 beside its "%".
    /// </summary>
    public static class GoalPercentExtensions
    {
        public static decimal? PercentAbsolut(this decimal? fraction) => fraction * 100m;
    }
}
