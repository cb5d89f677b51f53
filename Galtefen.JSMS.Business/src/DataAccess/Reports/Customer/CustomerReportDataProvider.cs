/*
 * Builds customer report lists by querying XPO persistent objects, list views and a stored
 * procedure through a UnitOfWork on the provider's data layer, then joining the results in memory.
 * Each report method opens its own UnitOfWork, runs its query, loads all users once to turn
 * creator or associate ids into names, and fills fallback text where a lookup finds nothing.
 * getAssociatePercentages builds on getNewCustomers, reusing its list and recounting it per user.
 * Providers come from the static getInstance, which sets dataLayer before any report method uses
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;

using DevExpress.Xpo;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.listViews;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;


namespace Galtefen.JSMS.Business.DataAccess.Reports.Customer
{
    public class CustomerReportDataProvider : ReportDataProvider
    {
       
        /// <summary>
        /// Always returns the MS SQL subclass whatever the session, copying the session's data
        /// layer into it; every report method reads dataLayer, so a provider built without it has
        /// no source to query.
        /// </summary>
        public static CustomerReportDataProvider getInstance(AppSession sess)
        {
            return new CustomerReportDataProviderForMsSql
            {
                dataLayer=sess.dataLayer
            };
        }

        /// <summary>
        /// Returns customers whose createdTime falls in the inclusive range from _fromDate to
        /// _toDate, each paired with the name of the user who created it.
        /// </summary>
        public List<NewCustomers> getNewCustomers(DateTime _fromDate, DateTime _toDate)
        {
            List<NewCustomers> cusList=new List<NewCustomers>();
            using (UnitOfWork uow = new UnitOfWork(this.dataLayer))
            {


                // The query is deferred and runs only at ToList in the loop below; a null
                // customerRiskLevel becomes 0.
                var customers = new DevExpress.Xpo.XPQuery<viewCustomerList>(uow).Where(cus => cus.createdTime >= _fromDate
                && cus.createdTime <= _toDate).Select(cus => new NewCustomers()
                {
                    id = cus.id.ToString(),
                    FullName=cus.fullName,
                    email=cus.email,
                    createdDate=cus.createdTime,
                    createdby=cus.createdBy,
                    n1=cus.phoneNum1,
                    CustomerRiskLevel=cus.customerRiskLevel==null?0:cus.customerRiskLevel.Value
                });


              


                // All users are read once so each customer's creator can be matched in memory
                // rather than with one query per customer.
                List<UserList> usrList = new XPQuery<User>(uow).Select(usr => new UserList() {
                    name = usr.Name,
                    id = usr.id
                }).ToList();

                foreach (var cus in customers.ToList())
                   
                {

                    // Each projected row is copied into a new object so the creator name can be
                    // added to it.
                    var thisCus = new NewCustomers();
                    thisCus.createdby = cus.createdby;
                    thisCus.createdDate = cus.createdDate;
                    thisCus.email = cus.email;
                    thisCus.FullName = cus.FullName;
                    thisCus.id = cus.id;
                    thisCus.n1 = cus.n1;
                    

                    thisCus.CustomerRiskLevel = cus.CustomerRiskLevel;
                    // A createdby value that matches no user id yields null here, and the next
                    // check then shows that customer as Online Sale.
                    thisCus.name = usrList.FirstOrDefault(usr => usr.id == cus.createdby)?.name;

                    if (thisCus.name == null)
                    {
                        thisCus.name = "Online Sale";
                    }
                    cusList.Add(thisCus);

                }
                return cusList;

            }

        }


        /// <summary>
        /// For each user, reports what fraction of the customers they created in the date range
        /// have a full name, an email and a phone number filled in. Example: 10 customers with 3
        /// blank emails gives a percentEmailTaken of 0.7.
        /// </summary>
        public List<AssociatePercentage> getAssociatePercentages (DateTime fromDate, DateTime toDate)
        {
            List<NewCustomers> cusList = new List<NewCustomers>();
            List<AssociatePercentage> percentageList = new List<AssociatePercentage>();
            // getNewCustomers opens and disposes its own unit of work, so the customer list is
            // fully loaded before this method opens a second one.
            cusList = getNewCustomers(fromDate, toDate);

            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                List<UserList> usrList = new XPQuery<User>(uow).Select(usr => new UserList()
                {
                    name = usr.Name,
                    id = usr.id
                }).ToList();

                    foreach( var usr in usrList)
                {



                    // Blank counters, one per field; the three taken counters below all end up
                    // equal to the number of customers this user created.
                    decimal empty = 0.0M;
                    decimal emptyemail = 0.0M;
                    decimal emptyFirst = 0.0M;
                    decimal takenName = 0.0M;
                    decimal takenEmail = 0.0M;
                    decimal takenPhone = 0.0M;

                    

                    // Customers whose createdby matches no user id are never counted for any user.
                    foreach (var cus in cusList.Where(cus => cus.createdby == usr.id).ToList())

                    {
                        // Null and empty strings both count as blank.
                        if (String.IsNullOrEmpty(cus.FullName))
                        {
                            emptyFirst = emptyFirst + 1.0M;
                        }

                        if (String.IsNullOrEmpty(cus.email))
                        {
                            emptyemail = emptyemail + 1.0M;
                        }
                        if (String.IsNullOrEmpty(cus.n1))
                        {
                            empty = empty + 1.0M;
                        }

                        takenEmail = takenEmail + 1.0M;
                        takenName = takenName + 1.0M;

                        takenPhone = takenPhone + 1.0M;


                    }

                    var percentage = new AssociatePercentage();
                    percentage.associateName = usr.name;
                    percentage.percentEmailTaken = CalculatePercentage(takenEmail, emptyemail);

                    percentage.percentNameTaken = CalculatePercentage(takenName, emptyFirst);
                 
                    percentage.percentPhoneTaken = CalculatePercentage(takenPhone, empty);
                    // Users who created no customers in the range are left out, since all three
                    // taken counters stay at zero.
                    if (takenEmail != 0.00M || takenName != 0.00M || takenPhone != 0.00M)
                    {
                        percentageList.Add(percentage);
                    }

                       



                }
            }

                  return percentageList;


        }

        /// <summary>
        /// Returns the share of non-blank entries as a fraction from 0 to 1, not multiplied by 100.
        /// </summary>
        private decimal CalculatePercentage(decimal totalTaken, decimal numberOfBlanks)

        {
            // In the caller above, a blank is counted only together with a taken entry, so
            // totalTaken is at least 1 here; for example, 4 taken with 1 blank gives (4 - 1) / 4 =
            // 0.75.
            if(numberOfBlanks!=0.00M)
            {
                try {

                    return   (totalTaken-numberOfBlanks)/totalTaken;
                }catch(DivideByZeroException e)
                {
                    return 0;
                }
                
            }
            else
            {
                // With no blanks the result is 1 if anything was counted and 0 when there were no
                // entries at all.
                if(totalTaken != 0.00M)
                {
                    return 1.0M;
                }
                return 0;
            }
            
            }

        
        /// <summary>
        /// Lists every line of a fulfilled invoice in the inclusive fulfilledDate range whose
        /// product belongs to vendorId, one row per invoice detail, with the line price as amount.
        /// </summary>
        public List<CustomerSalesVendor> getCustomerSales(DateTime _fromDate, DateTime _toDate, bool p, int vendorId)
        {


            List<CustomerSalesVendor> cusList = new List<CustomerSalesVendor>();

            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                cusList = new XPQuery<InvoiceDetail>(uow).Where(invDet =>
                        invDet.Invoice.fulfilledDate >= _fromDate &&
                        invDet.Invoice.fulfilledDate <= _toDate
                         && invDet.Invoice.state == Invoice.InvoiceState.Fulfilled && invDet.product.vendor.id == vendorId).Select(invDet => new CustomerSalesVendor()
                         {
                            fullName=invDet.Invoice.customer.fullName,
                            invoiceNumber=invDet.Invoice.invoiceNumber,
                            vendorId=invDet.product.vendor.id,
                            amount=invDet.price,
                            associateId=invDet.Invoice.createdBy.id,
                            styleNumber=invDet.product.styleNumber,
                            vendorName=invDet.product.vendor.name,
                            customerId=invDet.Invoice.customer.id
                         }).ToList();

                // As in the other reports, users are read once and matched in memory; an associate
                // id with no matching user becomes Unknown.
                List<UserList> usrList = new XPQuery<User>(uow).Select(usr => new UserList()
                {
                    name = usr.Name,
                    id = usr.id
                }).ToList();

                foreach(var cus in cusList)
                {
                    cus.salesAssociate =usrList.FirstOrDefault(usr => usr.id == cus.associateId)?.name ?? "Unknown";
                }





                // Phone numbers come from the customer list view keyed by customer id; the whole
                // view is loaded into memory and searched once per sales row.
                var customersList = new XPQuery<Model.listViews.viewCustomerList>(uow).Select(cust => new CustomerPhone()
               {
                    customerId = cust.id,
                    phone=cust.phoneNum1
               }).ToList();
                    foreach (var cus in cusList)
                    {
                        var findCustomer = customersList.FirstOrDefault(c => c.customerId == cus.customerId);
                        if (findCustomer != null)
                        {
                            cus.phone = findCustomer.phone;

                        }
                        else {
                            cus.phone = "No Number On File";
                        }
                        // A customer found with an empty phone also gets the placeholder; a null
                        // phone stays null, because only the empty string is tested.
                        if (cus.phone=="") {
                            cus.phone = "No Number On File";
                        }
                    }


                return cusList;

            }


            }

        /// <summary>
        /// Gets customers from the spGetTopCustomers stored procedure, passing only the date part
        /// of each bound, so the time of day in either argument is ignored.
        /// </summary>
        public ICollection<TopCustomers> GetTopCustomers(DateTime fromDate, DateTime toDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var customersList = uow.GetObjectsFromSproc<TopCustomers>("spGetTopCustomers", new OperandValue[] { fromDate.Date, toDate.Date });
                // A row with CustomerId 0 carries no customer; only the first such row is
                // relabelled.
                var noCustomer = customersList.FirstOrDefault(c => c.CustomerId == 0);
                if (noCustomer != null) noCustomer.FullName = "[No Customer]";
                return customersList;
            }


        }




        /// <summary>
        /// Lists fulfilled invoices in the inclusive fulfilledDate range whose subTotal is strictly
        /// greater than amount, one row per invoice with subTotal as its amount.
        /// </summary>
        public List<CustomerSalesVendor> getCustomerSalesByAmount(DateTime _fromDate, DateTime _toDate, bool p, decimal amount)
        {

            List<CustomerSalesVendor> cusList = new List<CustomerSalesVendor>();

            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                // commissionRate takes the commission of the first invoice detail whose total is
                // positive, then the percentage of that commission's detail whose commissionUser
                // id is -1.
                cusList = new XPQuery<Galtefen.JSMS.Business.Model.Invoice>(uow).Where(inv =>
                        inv.fulfilledDate >= _fromDate &&
                        inv.fulfilledDate <= _toDate
                         && inv.subTotal>amount && inv.state==Invoice.InvoiceState.Fulfilled).Select(inv => new CustomerSalesVendor()
                         {
                             fullName = inv.customer.fullName,
                             invoiceNumber = inv.invoiceNumber,
                             amount = inv.subTotal,
                             associateId = inv.createdBy.id,
                             customerId = inv.customer.id,
                             commissionRate=inv.details.Where(u=>u.total>0).Select(u=>u.commission).FirstOrDefault().details.FirstOrDefault(u=>u.commissionUser.id==-1).percentage
                         }).ToList();

                List<UserList> usrList = new XPQuery<User>(uow).Select(usr => new UserList()
                {
                    name = usr.Name,
                    id = usr.id
                }).ToList();



                // The associate-name and phone lookups below repeat those of getCustomerSales,
                // with the same fallback text.
                foreach (var cus in cusList)
                {
cus.salesAssociate =usrList.FirstOrDefault(usr => usr.id == cus.associateId)?.name ?? "Unknown";

                }



                var customersList = new XPQuery<Model.listViews.viewCustomerList>(uow).Select(cust => new CustomerPhone()
                {
                    customerId = cust.id,
                    phone = cust.phoneNum1
                }).ToList();
                foreach (var cus in cusList)
                {
                    var findCustomer = customersList.FirstOrDefault(c => c.customerId == cus.customerId);
                    if (findCustomer != null)
                    {
                        cus.phone = findCustomer.phone;

                    }
                    else
                    {
                        cus.phone = "No Number On File";
                    }
                    if (cus.phone == "")
                    {
                        cus.phone = "No Number On File";
                    }
                }

            }



            // ToList has already run the query before the unit of work was disposed, so the list
            // can be returned after the using block.
            return cusList;

        }

    }
   
}
