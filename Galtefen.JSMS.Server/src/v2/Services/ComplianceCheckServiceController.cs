/*
 * Provides one authorized POST endpoint that decides whether a pending payment may be taken on an
 * invoice. It finds the invoice from either an id or a gid, then passes the invoice id, the amount
 * and the cash flag to the compliance trigger service. The service's outcome becomes a camel-case
 * JSON reply holding a CanAcceptPayment flag and, for blocking outcomes, a message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.Store.Compliance;
using Galtefen.JSMS.Business.Interfaces.DTO.v21.Model;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Compliance;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Server.OwinSelfHosting;

namespace Galtefen.JSMS.Server.Controllers.v2.Services
{
    [RoutePrefix("v2/services/complianceCheck")]
    [AuthorizationFilter]
    public class ComplianceCheckServiceController : ApiController
    {
        private readonly ComplianceTriggerCheckService _triggerCheckService;
        private IAppSession _appSession;

        public ComplianceCheckServiceController(IAppSession appSession,ComplianceTriggerCheckService triggerCheckService)
        {
            _triggerCheckService = triggerCheckService;
            _appSession = appSession;
        }

        [Route("paymentCheck")]
        [HttpPost]
        public async Task<IHttpActionResult> Check(CompliancePaymentCheckMDto dto)
        {
            var invoiceId = 0;
            CompliancePaymentCheckResultMdto resultDto = new CompliancePaymentCheckResultMdto();
            // With neither identifier given, the reply comes back at once with CanAcceptPayment
            // false, and the service is not called.
            if (!dto.InvoiceId.HasValue && !dto.InvoiceGid.HasValue)
            {
                resultDto.CanAcceptPayment = false;
                resultDto.Message = "InvoiceId or InvoiceGid Must Be Set";

                return Json(resultDto, ViewHelpers.CamelCase);
            }

            // When both identifiers are sent, InvoiceId is used and the gid lookup is skipped.
            if(dto.InvoiceId.HasValue)
                invoiceId = dto.InvoiceId.Value;
            else
            {
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    // A gid that matches no invoice gives an id of 0, and that 0 is still passed
                    // to the service.
                    invoiceId = (await uow.Query<Invoice>().FirstOrDefaultAsync(i => i.gid == dto.InvoiceGid))?.id ?? 0;
                }
            }

            var result = await _triggerCheckService.UpdateAmlTriggersBeforeInvoicePaymentForInvoice(invoiceId, (decimal)dto.PendingPaymentAmount, dto.IsPendingPaymentCash);
            // NotChecked, NoComplianceEventsTriggered and ComplianceEventsResolved all allow
            // payment with no message. The two blocking outcomes each set their own message, and
            // any other value throws.
            switch (result)
            {
                case ComplianceCheckResult.NotChecked:
                case ComplianceCheckResult.NoComplianceEventsTriggered:
                case ComplianceCheckResult.ComplianceEventsResolved:
                    resultDto.CanAcceptPayment = true;
                    return Json(resultDto, ViewHelpers.CamelCase);

                case ComplianceCheckResult.ComplianceEventsNeedConfirmation:
                    resultDto.Message = "Compliance Events Need Confirmation";
                    resultDto.CanAcceptPayment = false;
                    return Json(resultDto, ViewHelpers.CamelCase);

                case ComplianceCheckResult.ComplianceEventsBlockInvoice:
                    resultDto.Message = "Compliance Event Blocks Invoice";
                    resultDto.CanAcceptPayment = false;
                    return Json(resultDto, ViewHelpers.CamelCase);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
