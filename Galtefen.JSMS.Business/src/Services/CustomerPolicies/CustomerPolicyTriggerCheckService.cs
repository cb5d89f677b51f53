/*
 * Works out which active policies a customer still has to see, marks each as requested, and later
 * records how the customer responded. Check objects, invoice ids and customer ids all lead to the
 * customer-based lookup, which returns one show event per pending policy. Each event carries the
 * status id that ProcessPolicyShowActionEvent uses to find the same record again. Every public
 * method opens its own unit of work from the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CustomerPolicies
{
	public class CustomerPolicyTriggerCheckService
	{
		private IAppSession _appSession;
		public CustomerPolicyTriggerCheckService(IAppSession appSession)
		{
			_appSession = appSession;
		}

		public IEnumerable<CustomerPolicyShowEvent> GetCustomerPolicesNeeded(CustomerPolicyCheck check)
		{
			return GetCustomerPoliciesNeededForCustomer(check.CustomerId);
		}

		public IEnumerable<CustomerPolicyShowEvent> GetCustomerPoliciesNeededToBeShownForInvoice(int invoiceId)
		{
			using (UnitOfWork uow = _appSession.BeginUnitOfWork())
			{
				var customer = uow.Query<Invoice>().Where(i => i.id == invoiceId).Select(i => i.customer).FirstOrDefault();
				// An unknown invoice id, or an invoice with no customer, gives an empty result
				// instead of a lookup.
				if (customer == null) return new CustomerPolicyShowEvent[] { };

				return GetCustomerPoliciesNeededForCustomer(customer.id);
			}
		}

		public IEnumerable<CustomerPolicyShowEvent> GetCustomerPoliciesNeededForCustomer(int customerId)
		{
			using (UnitOfWork uow = _appSession.BeginUnitOfWork())
			{
				var customer = uow.Query<Customer>().Where(i => i.id == customerId).FirstOrDefault();
				if (customer == null) return new CustomerPolicyShowEvent[] { };

				// A policy is skipped only if this customer has a status row for it with
				// NeedsToBeShown false, so active policies with no status row yet are included.
				var policiesCustomerDoesntNeedToSee = uow.Query<CustomerPolicyStatus>().Where(cps => cps.Customer.id == customerId && !cps.NeedsToBeShown).Select(cps => cps.Policy.id);
				var policiesToShow = uow.Query<Policy>().Where(cp => cp.IsActive).Where(p => !policiesCustomerDoesntNeedToSee.Contains(p.id));

				var eventsToShow = new List<CustomerPolicyShowEvent>();

				foreach (var policyToShow in policiesToShow)
				{
					var customerPolicyStatus = uow.Query<CustomerPolicyStatus>().FirstOrDefault(cps => cps.Policy == policyToShow && cps.Customer == customer);
					// The first time a policy is shown to a customer, a status row is created for
					// that pair.
					if (customerPolicyStatus == null)
					{
						customerPolicyStatus = new CustomerPolicyStatus(uow) { Customer = customer, Policy = policyToShow };
					}

					customerPolicyStatus.ShowRequested();
					// Committing once per policy saves the status before its id is copied into the
					// event.
					uow.CommitChanges();

					eventsToShow.Add(new CustomerPolicyShowEvent()
					{
						CustomerPolicyStatusId = customerPolicyStatus.id,
						PolicyCode = policyToShow.Code,
						PolicyTitle = policyToShow.Title,
						PolicyHtml = customerPolicyStatus.PolicyText.PolicyHtml,
						RequiresSignature = policyToShow.RequiresSignature
					});
				}

				return eventsToShow;
			}
		}

		public void ProcessPolicyShowActionEvent(CustomerPolicyShowEventResult showActionEvent)
		{
			using (UnitOfWork uow = _appSession.BeginUnitOfWork())
			{
				var customerPolicyStatus = uow.Query<CustomerPolicyStatus>().FirstOrDefault(r => r.id == showActionEvent.CustomerPolicyStatusId);

				// Any other event type changes nothing, though the unit of work is still
				// committed.
				switch (showActionEvent.EventType)
				{
					case CustomerPolicyShowEventResult.CustomerPolicyShowEventAction.Shown: customerPolicyStatus.Shown(showActionEvent.Device); break;
					case CustomerPolicyShowEventResult.CustomerPolicyShowEventAction.Accepted: customerPolicyStatus.OptedIn(showActionEvent.SignaturePng); break;
					case CustomerPolicyShowEventResult.CustomerPolicyShowEventAction.Declined: customerPolicyStatus.OptedOut(); break;
				}

				uow.CommitChanges();
			}
		}

	}

}
