/*
 * Replaces the body of the existing getKPISection SQL function, which maps a style number to a KPI
 * section name by its leading digits.
 */
using Galtefen.JSMS.Business.Database;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_3_6 {
	[Migration(2012, 03, 31, 12, 27, 0)]
	public class KPIReportChanges : Migration {

		public override void Up() {
            // ALTER needs the function to exist already. The IF tests run top to bottom and the
            // first match returns, so order decides overlaps: '8900001' hits the '890000%' test
            // and gets 'Moments Bracelets & Necklaces' before the broader '8%' 'Watches' test is
            // reached, and '5907001' gets 'Moments Bracelets & Necklaces' rather than 'Stories'
            // from '5907%'. A style number matching no prefix also gets 'Stories'. So does a NULL
            // argument, because LIKE against NULL is never true and every IF is skipped.
            Database.ExecuteNonQuery(@" 
ALTER FUNCTION [dbo].[getKPISection] (@styleNumber nvarchar(100))
RETURNS NVARCHAR(100)
WITH EXECUTE AS CALLER
AS
-- place the body of the function here
BEGIN
     IF (@styleNumber LIKE '550702%') 
       OR (@styleNumber LIKE '590700%')
       OR (@styleNumber LIKE '590702%')
       OR (@styleNumber LIKE '590705%')
       OR (@styleNumber LIKE '590710%')
       OR (@styleNumber LIKE '890000%')
     RETURN  'Moments Bracelets & Necklaces'
     
     IF (@styleNumber LIKE '750%')         
      RETURN 'Moments Gold'
     
     IF (@styleNumber LIKE '790%')         
      RETURN 'Moments Silver and Other'
      
      IF (@styleNumber LIKE '2504%') 
       OR (@styleNumber LIKE '2906%')
     RETURN  'Compose'
     
      IF (@styleNumber LIKE '1907%') 
       OR (@styleNumber LIKE '2907%')
       OR (@styleNumber LIKE '3907%')
       OR (@styleNumber LIKE '4907%')
       OR (@styleNumber LIKE '590200%')
     RETURN  'Liquid Silver'
     
      IF (@styleNumber LIKE '270%') 
       OR (@styleNumber LIKE '370%')
       OR (@styleNumber LIKE '570%')
       OR (@styleNumber LIKE '970%')
     RETURN  'Love Pods'
     
      IF (@styleNumber LIKE '8%') 
     RETURN  'Watches'
     
      IF (@styleNumber LIKE '591%') 
       OR (@styleNumber LIKE '391%')
     RETURN  'Necklace Concepts'
     
      IF (@styleNumber LIKE '1501%') 
       OR (@styleNumber LIKE '1901%')
       OR (@styleNumber LIKE '1902%')
       OR (@styleNumber LIKE '1903%')
       OR (@styleNumber LIKE '1904%')
       OR (@styleNumber LIKE '1905%')
       OR (@styleNumber LIKE '1906%')
       OR (@styleNumber LIKE '1908%')
       OR (@styleNumber LIKE '1909%')
       OR (@styleNumber LIKE '2501%')
       OR (@styleNumber LIKE '2502%')
       OR (@styleNumber LIKE '2503%')
       OR (@styleNumber LIKE '2901%')
       OR (@styleNumber LIKE '2902%')
       OR (@styleNumber LIKE '2903%')
       OR (@styleNumber LIKE '2904%')
       OR (@styleNumber LIKE '2905%')
       OR (@styleNumber LIKE '2908%')
       OR (@styleNumber LIKE '2909%')
       OR (@styleNumber LIKE '3901%')
       OR (@styleNumber LIKE '3902%')
       OR (@styleNumber LIKE '3903%')
       OR (@styleNumber LIKE '3904%')
       OR (@styleNumber LIKE '3905%')
       OR (@styleNumber LIKE '3906%')
       OR (@styleNumber LIKE '3908%')
       OR (@styleNumber LIKE '3909%')
       OR (@styleNumber LIKE '4901%')
       OR (@styleNumber LIKE '5901%')
       OR (@styleNumber LIKE '5903%')
       OR (@styleNumber LIKE '5904%')
       OR (@styleNumber LIKE '5905%')
       OR (@styleNumber LIKE '5906%')
       OR (@styleNumber LIKE '5907%')
	   OR (@styleNumber LIKE '5908%')
	   OR (@styleNumber LIKE '5909%')
	   OR (@styleNumber LIKE '650%')
	   OR (@styleNumber LIKE '660%')
	   OR (@styleNumber LIKE '670%')
	   OR (@styleNumber LIKE '680%')
	   OR (@styleNumber LIKE '690%')
     RETURN  'Stories'
     
     RETURN 'Stories'
END
            ");
		}

		public override void Down() {
		}
	}
}
