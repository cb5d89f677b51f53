/*
 * Rebuilds the Calendar table and fills its fiscal day, week, year, month and quarter columns
 * counting from 6 January 2014, through one SQL script handed to ScriptHelper.RunScript. The
 * delete, the column drops, the reload from dbo.F_TABLE_DATE and the column re-adds must come in
 * that order, so that the insert, which lists no columns, fits the table.
 */
using System.Linq;
using System.Runtime;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{ 
    [Migration(2019, 9,18, 14, 22, 0)]
    public class CalendarUpdate : Migration
    {
        public override void Up()
        {
            // Day and year both use 364-day periods, so the 52-week count lines up with them: 5
            // January 2015 is 364 days after the start and gets day 1, week 1, year 2015. Weeks
            // 13, 26, 39 and 52 close each quarter as five-week months, and the remaining weeks
            // form four-week months.
            string script = @"
 
	
begin tran

 
delete from calendar
alter table calendar drop column [FISC_DAY_OF_YEAR]
alter table calendar drop column [FISC_WEEK_OF_YEAR]
alter table calendar drop column [FISC_YEAR] 
alter table calendar drop column [FISC_MONTH]
alter table calendar drop column [FISC_QUARTER]
GO
 
insert into Calendar
select * from dbo.F_TABLE_DATE('2000-01-01','2030-01-01')

ALTER TABLE CALENDAR ADD
[FISC_DAY_OF_YEAR] smallint,
[FISC_WEEK_OF_YEAR] smallint,
[FISC_YEAR] smallint,
[FISC_MONTH] smallint,
[FISC_QUARTER] smallint;
GO


declare @startDdate datetime = '1/6/2014'
update calendar
	set FISC_DAY_OF_YEAR =  datediff(d,@startDdate,date)  % 364+ 1  ,
	    FISC_WEEK_OF_YEAR = ( floor(datediff(d,@startDdate,date)/7)   ) % 52 + 1   ,
		FISC_YEAR = datediff(d,@startDdate,date)/364 + 2014
		where date >= @startDdate
		
update calendar set FISC_MONTH = 1, FISC_QUARTER = 1 where FISC_WEEK_OF_YEAR in (1,2,3,4)
update calendar set FISC_MONTH = 2, FISC_QUARTER = 1 where FISC_WEEK_OF_YEAR in (5,6,7,8)
update calendar set FISC_MONTH = 3, FISC_QUARTER = 1 where FISC_WEEK_OF_YEAR in (9,10,11,12,13)

update calendar set FISC_MONTH = 4, FISC_QUARTER = 2 where FISC_WEEK_OF_YEAR in (14,15,16,17)
update calendar set FISC_MONTH = 5, FISC_QUARTER = 2 where FISC_WEEK_OF_YEAR in (18,19,20,21)
update calendar set FISC_MONTH = 6, FISC_QUARTER = 2 where FISC_WEEK_OF_YEAR in (22,23,24,25,26)

update calendar set FISC_MONTH = 7, FISC_QUARTER = 3 where FISC_WEEK_OF_YEAR in (27,28,29,30)
update calendar set FISC_MONTH = 8, FISC_QUARTER = 3 where FISC_WEEK_OF_YEAR in (31,32,33,34)
update calendar set FISC_MONTH = 9, FISC_QUARTER = 3 where FISC_WEEK_OF_YEAR in (35,36,37,38,39)

update calendar set FISC_MONTH = 10, FISC_QUARTER = 4 where FISC_WEEK_OF_YEAR in (40,41,42,43)
update calendar set FISC_MONTH = 11, FISC_QUARTER = 4 where FISC_WEEK_OF_YEAR in (44,45,46,47)
update calendar set FISC_MONTH = 12, FISC_QUARTER = 4 where FISC_WEEK_OF_YEAR in (48,49,50,51,52)

 GO

commit;
GO

";

            ScriptHelper.RunScript(Database, script);
        }

		public override void Down()
        {
            
        }
    }
}
