/*
 * Plain data-holder classes for customer, associate and vendor report rows. Each class has only
 * auto-properties and no logic, so the code that fills them decides their values and meaning. The
 * classes do not refer to one another. Only TopCustomers carries XPO's NonPersistent attribute.
 * The other classes have no attributes.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Customer
{
    public class NewCustomers
    {
        public string id { get; set; }
        public string FullName { get; set; }
        public DateTime createdDate { get; set; }
        public string email { get; set; }
        public int createdby { get; set; }
        public string name { get; set; }
        public string n1 { get; set; }
        public int CustomerRiskLevel { get; set; }

    }

    public class UserList
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Decimal percentages per associate name, with separate fields for name, email and phone;
    /// nothing here constrains their range.
    /// </summary>
    public class AssociatePercentage
    {
        public string associateName { get; set; }
        public decimal percentNameTaken { get; set; }
        public decimal percentEmailTaken { get; set; }
        public decimal percentPhoneTaken { get; set; }
    }

    public class CustomerSalesVendor
    {
        public string fullName { get; set; }        
        public string invoiceNumber { get; set; }
        public int vendorId { get; set; }
        public decimal amount { get; set; }
        public string phone { get; set; }
        public string salesAssociate { get; set; }
        public int associateId { get; set; }
        public string styleNumber { get; set; }
        public string vendorName { get; set; }
        public int customerId { get; set; }
    }

    /// <summary>
    /// XPO's NonPersistent attribute keeps this class out of the database mapping, so instances are
    /// only projected or filled in memory.
    /// </summary>
    [NonPersistent]
    public class TopCustomers
    {
        public int CustomerId { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string PhoneNum1 { get; set; }
        public string PhoneNum2 { get; set; }
        public int Tickets { get; set; }
        public int CustomerRiskLevel { get; set; }
        public decimal Sales { get; set; }
        public decimal SalesWithTax { get; set; }
        public int Units { get; set; }
    }

    public class CustomerPhone
    {
        public string phone { get; set; }
        public int customerId { get; set; }
    }
}
