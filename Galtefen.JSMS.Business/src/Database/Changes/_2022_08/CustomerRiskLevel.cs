/*
 * Adds the customer risk level to viewCustomerList and to spGetTopCustomers, which reads that
 * view. The two scripts run one after the other, and the view must be altered first because the
 * procedure selects and groups by its CustomerRiskLevel column. Both objects must already exist,
 * since they are altered rather than created. Down is empty.
 */
using Galtefen.JSMS.Business.Database.Helpers;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2022_08
{
    [Migration(2022, 8, 26, 17, 6, 0)]
    public class CustomerRiskLevel : Migration
    {
        public override void Up()
        {
            // CPN numbers each customer's non-empty phone numbers by phone type id, and only
            // sequences 1 to 3 are joined. For example, numbers of types 3, 1 and 2 come out as
            // PHONENUM1 with type 1, then type 2, then type 3. ADDR keeps only primary addresses
            // and takes the one with the lowest address id. International addresses take their
            // city and province names from the international tables. Left joins keep customers
            // with no address or phone, leaving those columns NULL.
            string script1 = @"
  alter view [dbo].[viewCustomerList]  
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
SELECT CUSTOMER.ID, CUSTOMER.GID,  
 FIRSTNAME, MIDDLENAME, LASTNAME,   
 FULLNAME , CUSTOMER.CREATEDTIME, CUSTOMER.CREATEDBY,  
 CA.ADDRESS, CA.CITY, CA.STATE, CA.COUNTRY,CA.ZIPCODE,  
    
 EMAIL,  
 CPN1.number as PHONENUM1,  
  CPN1.phoneType as PHONETYPE1,  
  CPN2.number as PHONENUM2,  
  CPN2.phoneType as PHONETYPE2,  
  CPN3.number as PHONENUM3,  
  CPN3.phoneType as PHONETYPE3 ,
  CustomerRiskLevel
FROM CUSTOMER  
LEFT OUTER JOIN Addr CA ON CA.customer = CUSTOMER.id and ca.rn = 1  
   
LEFT OUTER JOIN CPN AS CPN1 on CPN1.customer = customer.id AND CPN1.sequence = 1  
LEFT OUTER JOIN CPN AS CPN2 on CPN2.customer = customer.id AND CPN2.sequence = 2  
LEFT OUTER JOIN CPN AS CPN3 on CPN3.customer = customer.id AND CPN3.sequence = 3 
 ";

            ScriptHelper.RunScript(Database, script1);
            // Both dates are cast to date, so the range covers whole days: a start of 10:30 still
            // includes that day's earlier sales. Inner joins mean only customers with invoices in
            // the range appear, and a NULL risk level is shown as 0.
            string script2 = @"
  alter PROC spGetTopCustomers (  
  
 @startDate datetime,  
  
 @endDate dateTime  
  
    
  
)  
  
 WITH RECOMPILE  
  
AS  
  
select  c.id as CustomerId, 
c.fullName as FullName, 
c.email as Email, 
c.PHONENUM1 PhoneNum1, 
c.phonenum2 PhoneNum2,  
  
count(*) Tickets, 
isnull(c.CustomerRiskLevel,0) as CustomerRiskLevel,
sum(vras.subTotal) Sales, 
sum(vras.total) SalesWithTax, 
sum(vras.units) Units   
  
  
  
from viewRASInvoice vras  
  
join invoice i on i.id = vras.id  
  
join viewCustomerList c on c.id = i.customer  
  
where vras.reportDate >= cast(@startDate as date) and vras.reportDate <= cast(@endDate as date)  
  
group by c.id, c.fullName, c.email, c.Phonenum1, c.phonenum2 ,c.CustomerRiskLevel 
  
OPTION (RECOMPILE)
 ";
            ScriptHelper.RunScript(Database, script2);
        }

        public override void Down()
        {
        }
    }
}
