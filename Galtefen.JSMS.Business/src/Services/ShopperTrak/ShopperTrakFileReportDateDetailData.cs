/*
 * Plain counts for one hour of a day, summed by the file reader, with an indicator that keeps the
 * first value other than "A".
 */
namespace Galtefen.JSMS.Business.Services.ShopperTrak
{
	public class ShopperTrakFileReportDateDetailData  
	{
		public int Hour { get; set; }
		public int Enters { get; set; }
		public int Exits { get; set; }
		public string DataIndicator { get; set; }
	}
}
