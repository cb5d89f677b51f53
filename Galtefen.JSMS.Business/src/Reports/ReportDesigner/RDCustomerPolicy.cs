/*
 * One customer policy for a receipt: HTML body, title, code, a signature image and an opt-in date
 * that may be null.
 */
using System;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDCustomerPolicy
    {
        public string PolicyHtml { get; set; }
        public string PolicyTitle { get; set; }
        public string PolicyCode { get; set; }
        public System.Drawing.Image PolicySignature { get; set; }
        public DateTime? OptInDate { get; set; }
    }
}
