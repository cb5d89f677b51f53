/*
 * Removes the musthavecustomer function. The access rows pointing at it are deleted first, then
 * the function itself, so no access row is left naming it; if the function is absent, both deletes
 * touch nothing.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2020_12
{
    [Migrator.Framework.Migration(2021, 12, 8, 1, 0, 0)]
    public class RemoveMustHaveCostumer : Migrator.Framework.Migration
    {
        

        public override void Up()
        {
            Database.ExecuteNonQuery(@"
 delete  from [GroupFunctionAccess]
where [function] in (select id from [dbo].[Function] where [Name] = 'musthavecustomer')
    delete from [dbo].[Function] where [Name] = 'musthavecustomer'
");
        }
        public override void Down()
        {
        }
    }
}
