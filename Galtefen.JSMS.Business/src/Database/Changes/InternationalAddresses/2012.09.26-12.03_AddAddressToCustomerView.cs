/*
 * Moves the customer list to international addresses: Up adds a country column to the CUSTOMERLIST
 * table, redefines viewCustomerList, and redefines the three triggers that refill CustomerList so
 * they also copy country. Order matters: the column must exist before the triggers insert into it,
 * and the view must expose country before the triggers select it. A final update on every customer
 * fires the Customer trigger, which rebuilds every list row. Down refuses to run.
 */
namespace Galtefen.JSMS.Business.Database.Changes.InternationalAddresses {
    using System;
    using Migrator.Framework;
    
    /// <summary>
    /// The attribute's date and time parts form the version the migrator uses to order this
    /// migration among the others.
    /// </summary>
    [Migration(2012, 9, 26, 12, 3, 0)]
    public class AddAddressToCustomerView : Migration {
        
        public override void Up() {
            
        	// The existence check lets Up run against a database that already has the column
        	// without failing on a duplicate ADD.
        	base.Database.ExecuteNonQuery(@"
                    if NOT Exists(select * from sys.columns where Name = N'COUNTRY'  
                                and Object_ID = Object_ID(N'CUSTOMERLIST'))

                    begin
                    ALTER TABLE CUSTOMERLIST ADD
	                    country NVARCHAR(500)
  

                    end
                 ");
			 // CPN keeps only non-empty numbers and ranks each customer's numbers by phone type,
			 // so the first three become PHONENUM1 to PHONENUM3. For example, types 1, 2 and 3
			 // plus one empty number give sequences 1 to 3, and a fourth filled number is left
			 // out. A null INTERNATIONALADDRESS counts as 0 and picks CITY and STATE. Only a value
			 // of 1 switches to CITYINTERNATIONAL and PROVINCE. Country is joined for both kinds
			 // of address.
			 base.Database.ExecuteNonQuery(@"
ALTER view [dbo].[viewCustomerList]
AS

WITH CPN(customer,number,phoneType,sequence) 
AS (
	SELECT customer, number,phonetype.description as phoneType,ROW_NUMBER()   OVER (Partition by customer order by phonetype) as sequence 
	FROM CustomerPhoneNumber 
	JOIN PhoneType on CustomerPhoneNumber.phonetype = PhoneType.id
	WHERE ISNULL(number,'') <> ''
 
)
SELECT	CUSTOMER.ID, CUSTOMER.GID,
	FIRSTNAME, MIDDLENAME, LASTNAME, 
	FULLNAME , CUSTOMER.CREATEDTIME, CUSTOMER.CREATEDBY,
	CA.ADDRESS1 AS ADDRESS, 
	CASE 
		WHEN ISNULL(CA.INTERNATIONALADDRESS,0) = 1 THEN CITYINTERNATIONAL.NAME
		ELSE CITY.NAME
	END AS CITY,
    	CASE 
		WHEN ISNULL(CA.INTERNATIONALADDRESS,0) = 1 THEN PROVINCE.NAME
		ELSE STATE.NAME
	END AS STATE,
	 
	COUNTRY.NAME AS COUNTRY,
	ZIPCODE, 
	EMAIL,
	CPN1.number as PHONENUM1,
		CPN1.phoneType as PHONETYPE1,
		CPN2.number as PHONENUM2,
		CPN2.phoneType as PHONETYPE2,
		CPN3.number as PHONENUM3,
		CPN3.phoneType as PHONETYPE3
FROM	CUSTOMER
LEFT OUTER JOIN [customerADDRESS] CA ON CA.ID = CUSTOMER.PRIMARYADDRESS
LEFT OUTER JOIN CITY   ON CA.CITY = CITY.ID
LEFT OUTER JOIN STATE  ON STATE.ID = CA.STATE
LEFT OUTER JOIN CITYINTERNATIONAL ON CA.CITYINTERNATIONAL = CITYINTERNATIONAL.ID
LEFT OUTER JOIN PROVINCE ON CA.PROVINCE = PROVINCE.ID
LEFT OUTER JOIN COUNTRY ON CA.COUNTRY = COUNTRY.ID
LEFT OUTER JOIN CPN AS CPN1 on CPN1.customer = customer.id AND CPN1.sequence = 1
LEFT OUTER JOIN CPN AS CPN2 on CPN2.customer = customer.id AND CPN2.sequence = 2
LEFT OUTER JOIN CPN AS CPN3 on CPN3.customer = customer.id AND CPN3.sequence = 3
 
 ");
			 // Ids are copied from INSERTED and DELETED first, so a DELETE rebuilds the
			 // customer's row from the view. The column list must stay in step with the view.
			 base.Database.ExecuteNonQuery(@"
 ALTER TRIGGER [dbo].[CustomerListUpdateFromCustomerAddress] ON [dbo].[CustomerAddress]
FOR UPDATE,DELETE,INSERT
AS
	DECLARE @INSERTED_ID TABLE ( ID INT)
	INSERT INTO @INSERTED_ID(ID)
	SELECT CUSTOMER FROM INSERTED UNION SELECT CUSTOMER FROM DELETED
	
	DELETE FROM CustomerList WHERE id in (SELECT customer from deleted)
	DELETE FROM CustomerList WHERE id in (SELECT customer from inserted)
	INSERT INTO CustomerList(id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country)
	SELECT id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country
	FROM viewCustomerList
	WHERE ID in (SELECT ID FROM @INSERTED_ID)
");
			 // Same rebuild as the address trigger, because phone rows feed the PHONENUM and
			 // PHONETYPE columns.
			 base.Database.ExecuteNonQuery(@"


ALTER TRIGGER [dbo].[CustomerListUpdateFromCustomerPhoneNumber] ON [dbo].[CustomerPhoneNumber]
FOR UPDATE,DELETE,INSERT
AS 
	DECLARE @INSERTED_ID TABLE ( ID INT)
	INSERT INTO @INSERTED_ID(ID)
	SELECT CUSTOMER FROM INSERTED UNION SELECT CUSTOMER FROM DELETED
	
	DELETE FROM CustomerList WHERE id in (SELECT customer from deleted)
	DELETE FROM CustomerList WHERE id in (SELECT customer from inserted)
	INSERT INTO CustomerList(id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country)
	SELECT id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country
	FROM viewCustomerList
	WHERE ID in (SELECT ID FROM @INSERTED_ID)
");
			 // Only INSERTED ids are collected here, so deleting a customer removes its list row
			 // without putting it back. An update appears in both tables and is rebuilt.
			 base.Database.ExecuteNonQuery(@"
ALTER TRIGGER [dbo].[CustomerListUpdateFromCustomer] ON [dbo].[Customer]
FOR UPDATE,DELETE,INSERT
AS
DECLARE @INSERTED_ID TABLE ( ID INT)
	INSERT INTO @INSERTED_ID(ID)
	SELECT ID FROM INSERTED
	
	DELETE FROM CustomerList WHERE id in (SELECT id from deleted)
	DELETE FROM CustomerList WHERE id in (SELECT id from inserted)
	INSERT INTO CustomerList(id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country)
	SELECT id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country
	FROM viewCustomerList
	WHERE ID in (SELECT ID FROM @INSERTED_ID)
");

			// Touching every customer fires the Customer trigger for all rows, which fills the new
			// country column in existing CustomerList rows from the view.
			base.Database.ExecuteNonQuery("UPDATE CUSTOMER SET VERSION = (ISNULL(VERSION,0)) + 1", 300);
        }
        
        /// <summary>
        /// The migration cannot be rolled back. Calling Down throws instead of restoring the old
        /// view and triggers.
        /// </summary>
        public override void Down() {
            throw new NotSupportedException();
        }
    }
}
