/*
 * Empties the Calendar table, reloads its dates from dbo.F_TABLE_DATE and recomputes its five
 * fiscal columns counting from 13 January 2014, all in one SQL script run through
 * ScriptHelper.RunScript. CalendarUpdate runs the same rebuild from 6 January 2014, so the table
 * keeps the result of whichever of the two ran last.
 */
using System.Linq;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    [Migration(2021, 10, 28, 15, 21, 0)]
    public class CalendarFiscalUpdate : Migration
    {
        public override void Up()
        {
			
            // Fiscal years are 364-day blocks of 52 seven-day weeks, with months following a 4-4-5
            // week pattern in each quarter. Example: 14 April 2014 is 91 days after the start,
            // giving day 92, week 91/7 % 52 + 1 = 14, month 4, quarter 2 and year 2014. Dates
            // before the start keep null fiscal columns, so none of the month updates touch them.
            // The insert names no columns, which is why the fiscal columns are dropped before it
            // and re-added after it.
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

 

declare @startDdate datetime = '1/13/2014' --- this is the 1st date of 2014 it was 1/6/2014 but now 1/13/2014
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
 commit tran

";
			ScriptHelper.RunScript(Database, script);
		}

		public override void Down()
        {
            
        }
    }
}
