/*
 * Provides two authorized POST endpoints for customer policy show events. Check turns a customer
 * gid and an optional invoice gid into ids within one unit of work. It then asks the check service
 * which policies are needed and returns that answer as camel-case JSON. Result builds a show-event
 * result from the posted status, device, event type, optional invoice and optional base64
 * signature, gives it to the service, and replies with success.
 */
using System;
using System.Linq;
using System.Web.Http;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Interfaces.DTO.v21.Base;
using Galtefen.JSMS.Business.Interfaces.DTO.v21.Model;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.CustomerPolicies;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Server.OwinSelfHosting;

namespace Galtefen.JSMS.Server.Controllers.v2.Services
{
    [RoutePrefix("v2/services/customerpolicy")]
    [AuthorizationFilter]
    public class CustomerPolicyServiceController : ApiController
    {
        private IAppSession _appSession;
        private CustomerPolicyTriggerCheckService _checkService;
        public CustomerPolicyServiceController(IAppSession session, CustomerPolicyTriggerCheckService checkService)
        {
            _appSession = session;
            _checkService = checkService;
        }

        [Route("policyshowevents/check")]
        [HttpPost]
        public IHttpActionResult Check(CustomerPolicyCheckMDto dto)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // A customer gid that matches nothing yields id 0 from FirstOrDefault rather than
                // an error.
                var customerId = uow.Query<Customer>().Where(f=>f.Gid == dto.CustomerGid).Select(f=>f.id).FirstOrDefault();

                // invoiceId stays null when no gid is sent, but becomes 0 when a sent gid matches
                // no invoice.
                int? invoiceId = null;
                if (dto.InvoiceGid.HasValue)
                    invoiceId = uow.Query<Invoice>().Where(f => f.gid == dto.InvoiceGid).Select(f => f.id).FirstOrDefault();

                var result =_checkService.GetCustomerPolicesNeeded(new CustomerPolicyCheck
                {
                    CustomerId = customerId,
                    InvoiceId = invoiceId
                });

                return Json(result, ViewHelpers.CamelCase);
            }
        }

        [Route("policyshowevents/result")]
        [HttpPost]
        public IHttpActionResult Result(CustomerPolicyShowEventResultMDto dto)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Device and EventType are direct casts of the posted numbers, so any numeric
                // value passes through here.
                var result = new CustomerPolicyShowEventResult
                {
                    CustomerPolicyStatusId = dto.CustomerPolicyStatusId,
                    Device = (CustomerPolicyShowEventDevice)dto.Device,
                    EventType = (CustomerPolicyShowEventResult.CustomerPolicyShowEventAction)dto.EventType
                };

                if (dto.InvoiceGid.HasValue)
                    result.InvoiceId =
                        uow.Query<Invoice>().Where(f => f.gid == dto.InvoiceGid).Select(f => f.id).FirstOrDefault();

                // A blank or whitespace signature leaves SignaturePng unset. Otherwise the text
                // must be valid base64, or Convert.FromBase64String throws FormatException.
                if(!string.IsNullOrWhiteSpace(dto.SignaturePng))
                    result.SignaturePng = Convert.FromBase64String(dto.SignaturePng);

                _checkService.ProcessPolicyShowActionEvent(result);

                // Success is reported whenever ProcessPolicyShowActionEvent returns without
                // throwing.
                return Json(new ResultMDto{Errored = false, Message = "Success"}, ViewHelpers.CamelCase);
            }
        }
    }
}
