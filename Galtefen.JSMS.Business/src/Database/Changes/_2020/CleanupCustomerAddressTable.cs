/*
 * Moves the record of a customer's primary address from Customer.primaryAddress to an isPrimary
 * flag on CustomerAddress. It rebuilds viewCustomerList to read the flag, drops the old column and
 * refills the CustomerList table from the new view. The order matters: the flag is filled from
 * primaryAddress before that column is removed. CustomerList is filled only after the view has
 * changed, so it gets the new address logic.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 2, 4, 10, 56, 2)]
    public class CleanupCustomerAddressTable : Migration
    {
        public override void Up()
        {
            // The column check makes Up safe to run again on a database that already has the flag.
            if(!Database.ColumnExists("CustomerAddress", "IsPrimary"))
            {
                Database.AddColumn("CustomerAddress", "isPrimary", DbType.Boolean);
            }

            // This copies the old pointer into the flag: an address is marked primary only when
            // its customer's primaryAddress names it. Skipping the copy when the column is gone
            // avoids a failing reference.
            if (Database.ColumnExists("Customer", "PrimaryAddress"))
            {
                Database.ExecuteNonQuery(@" UPDATE CustomerAddress  
                         SET isPrimary = 1 
                       WHERE id IN (SELECT CustomerAddress.id 
                                      FROM CustomerAddress JOIN Customer ON Customer.id = CustomerAddress.customer AND Customer.PrimaryAddress = CustomerAddress.id)", 6000);
            }

            // Only addresses flagged primary are used. If several are flagged, the one with the
            // lowest id wins (rn = 1). For international addresses, the city and state come from
            // CITYINTERNATIONAL and PROVINCE. Phones with blank numbers are dropped, and the rest
            // are numbered by phone type, so only the first three appear. Customers with no
            // primary address still appear, with NULL address fields.
            Database.ExecuteNonQuery(@"
ALTER view [dbo].[viewCustomerList]
AS

WITH CPN(customer,number,phoneType,sequence) 
AS (
	SELECT customer, number,phonetype.description as phoneType,ROW_NUMBER()   OVER (Partition by customer order by phonetype) as sequence 
	FROM CustomerPhoneNumber 
	JOIN PhoneType on CustomerPhoneNumber.phonetype = PhoneType.id
	WHERE ISNULL(number,'') <> ''
 
),
ADDR(Customer, Address, City, State, Country, ZipCode, Rn)
AS (

SELECT Customer, CA.ADDRESS1 AS ADDRESS,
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
	ROW_NUMBER() OVER (PARTITION BY Customer ORDER By CA.ID) as RN
FROM   CustomerAddress CA
LEFT OUTER JOIN CITY   ON CA.CITY = CITY.ID
LEFT OUTER JOIN STATE  ON STATE.ID = CA.STATE
LEFT OUTER JOIN CITYINTERNATIONAL ON CA.CITYINTERNATIONAL = CITYINTERNATIONAL.ID
LEFT OUTER JOIN PROVINCE ON CA.PROVINCE = PROVINCE.ID
LEFT OUTER JOIN COUNTRY ON CA.COUNTRY = COUNTRY.ID
WHERE CA.IsPrimary = 1 
)
SELECT	CUSTOMER.ID, CUSTOMER.GID,
	FIRSTNAME, MIDDLENAME, LASTNAME, 
	FULLNAME , CUSTOMER.CREATEDTIME, CUSTOMER.CREATEDBY,
	CA.ADDRESS, CA.CITY, CA.STATE, CA.COUNTRY,CA.ZIPCODE,
	 
	EMAIL,
	CPN1.number as PHONENUM1,
		CPN1.phoneType as PHONETYPE1,
		CPN2.number as PHONENUM2,
		CPN2.phoneType as PHONETYPE2,
		CPN3.number as PHONENUM3,
		CPN3.phoneType as PHONETYPE3
FROM	CUSTOMER
LEFT OUTER JOIN Addr CA ON CA.customer = CUSTOMER.id and ca.rn = 1
 
LEFT OUTER JOIN CPN AS CPN1 on CPN1.customer = customer.id AND CPN1.sequence = 1
LEFT OUTER JOIN CPN AS CPN2 on CPN2.customer = customer.id AND CPN2.sequence = 2
LEFT OUTER JOIN CPN AS CPN3 on CPN3.customer = customer.id AND CPN3.sequence = 3
 ");


            // Removed only after the UPDATE above has read it.
            if (Database.ColumnExists("Customer", "primaryAddress"))
            {
                Database.RemoveColumn("Customer", "primaryAddress");
            }



            // Deleting first and then inserting leaves CustomerList holding exactly the rows the
            // new view returns.
            Database.ExecuteNonQuery(@"DELETE FROM CustomerList;
INSERT INTO CustomerList(id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country)
	SELECT id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country
	FROM viewCustomerList", 6000);
            

        }

        public override void Down()
        {
            
        }
    }
}
