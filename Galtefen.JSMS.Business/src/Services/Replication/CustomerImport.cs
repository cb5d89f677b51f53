/*
 * Imports one customer from a DTO into local storage. It matches an existing customer first by
 * gid, then by exact email, and creates a new customer when neither matches. Every step is logged
 * through addInfoMessage or addErrorMessage, which append to the public messages list and also
 * write to NLog, so a caller can read the trail after importCustomer returns. Each import replaces
 * the held CustomerManager and ends with one commit for whichever branch ran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Model;
using NLog;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.Framework.Business.Services;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Services;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.Replication
{
  public class CustomerImport : TransactionalManager
  {
    static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
    private CustomerManager _customerManager;
    /// <summary>
    /// This list accumulates across calls and nothing here clears it, so reusing one instance gives
    /// the combined trail of every import.
    /// </summary>
    public List<string> messages { get; set; }

    public CustomerImport(AppSession sess)
      : base(sess)
    {
      messages = new List<string>();
    }

    public bool doesCustomerExist(string email)
    {
      return base.storage<Customer>().Where(c => c.email.ToLower() == email.ToLower()).Count() > 0;
    }
    public bool doesCustomerExist(Guid gid)
    {
      return base.storage<Customer>().Where(c => c.gid == gid).Count() > 0;
    }
    public bool doesCustomerExistWithEmail(string email)
    {
      return base.storage<Customer>().Where(c => c.email == email).Count() > 0;
    }

    public static bool replicationErrors(AppSession sess)
    {
      // Opens its own UnitOfWork on the session's data layer rather than using manager storage, so
      // it needs no instance; it is true when any ReplicationError row exists.
      using(var uow = new UnitOfWork(sess.dataLayer)){
        return uow.Query<ReplicationError>().Count() > 0;
      }
    }

    private void addInfoMessage(string msg, params object[] args)
    {
      var new_msg = String.Format(msg, args);
      messages.Add(new_msg);
      _logger.Info(new_msg);
    }

    private void addErrorMessage(string msg, params object[] args)
    {
      var new_msg = String.Format(msg, args);
      messages.Add(new_msg);
      _logger.Error(new_msg);
    }

    public Customer importCustomer(CustomerDTO cus)
    {
      addInfoMessage("Processing Customer Import for {0}, {1} | {2} | {3}", cus.lastName, cus.firstName, cus.gid, cus.email);
      
      // Gid takes priority, so a customer whose gid matches is updated even if its stored email
      // differs from the DTO.
      if(this.doesCustomerExist(cus.gid))
      {
        addInfoMessage("Customer Exists with matching Gid");
        _customerManager = new CustomerManager(appSession);
        addInfoMessage("Trying to load by GUID {0}", cus.gid);
        _customerManager.loadByGuid(cus.gid);
        // An id of 0 means the load found nothing; the update is then skipped, but the commit
        // below still runs.
        if (_customerManager.customer.id > 0)
        {
          addInfoMessage("Loaded {0}", _customerManager.customer.fullName);
          addInfoMessage("Updating the Current Customer Information");
          _customerManager.updateCustomerByDTO(cus);
        }
      }
      else if (this.doesCustomerExistWithEmail(cus.email))
      {
        addInfoMessage("Customer Exists with email");
        _customerManager = new CustomerManager(appSession);
        addInfoMessage("Loading by email {0}", cus.email);
        _customerManager.loadByEmail(cus.email);
        if (_customerManager.customer.id > 0)
        {
          addInfoMessage("Loaded {0}", _customerManager.customer.fullName);
          addInfoMessage("Updating the Currest Customer Information");
          addInfoMessage("Forcing guid to match");
          // The stored gid is overwritten with the incoming one, so a later import of the same
          // customer matches on gid.
          _customerManager.customer.gid = cus.gid;
          _customerManager.updateCustomerByDTO(cus);
        }
      }
      else
      {
        // make new customer
        addInfoMessage("Customer Not Found, Creating");
        _customerManager = new CustomerManager(appSession);
        _customerManager.createNew();
        _customerManager.customer.gid = cus.gid;
        _customerManager.updateCustomerByDTO(cus);
      }
      // This is the single commit point for all three branches.
      _customerManager.commitChangesAndReload();
      return _customerManager.customer;
        
    }
  }
}
