/*
 * Replaces the body of the existing Customer trigger. That trigger keeps CustomerList, a copy of
 * rows from viewCustomerList, matched to every insert, update and delete on Customer.
 */
namespace Galtefen.JSMS.Business.Database.Changes
{
    using Migrator.Framework;

    [Migration(2011, 12, 13, 17, 9, 0)]
    public class CustomerTableIndexPerformanceFix : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // ALTER TRIGGER needs the trigger to exist already. The trigger removes CustomerList
            // rows for both deleted and inserted ids, then adds rows from the view for the
            // inserted ids only. On a delete, inserted is empty, so the copy is just removed. On
            // an update, the old copy is replaced by a fresh one.
            base.Database.ExecuteNonQuery(@"

ALTER TRIGGER [dbo].[CustomerListUpdateFromCustomer] ON [dbo].[Customer]
FOR UPDATE,DELETE,INSERT
AS
	DECLARE @tinserted TABLE ( id int )
	insert into @tinserted select id from inserted;
	DELETE FROM CustomerList WHERE id in (SELECT id from deleted)
	DELETE FROM CustomerList WHERE id in (SELECT id from inserted)
	INSERT INTO CustomerList(id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3)
	SELECT id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3
	FROM viewCustomerList
	WHERE ID in (SELECT id FROM @tinserted)
");
        }
    }
}
