/*
 * Builds Bolivian tax control data for an invoice. The settings-based overload picks the
 * credit-note or the regular authorization number, key and limit date, depending on whether the
 * invoice is a return. It also reads the emitter NIT and returns null if a required setting is
 * missing or cannot be parsed. The second overload splits the invoice number into prefix and
 * numeric base. It passes that number, the customer id, the fulfilled date, the absolute total and
 * the key to Facturacion to get the control code, which then feeds the QR content. A null result
 * means no control data was produced.
 */
using ImpuestosBolivianos;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;

namespace Galtefen.JSMS.Business.Services.ControlCodeGenerator
{
    /// <summary>
    /// Result handed back to callers; LimitDate may be null, and InvoiceNumberPrefix stays null
    /// when the invoice number yields no prefix.
    /// </summary>
    public class ControlCodeData
    {
        public long AuthorizationNumber { get; set; }
        public DateTime? LimitDate { get; set; }
        public string NitNumber { get; set; }
        public string ControlCode { get; set; }
        public string QrCode { get; set; }
        public string InvoiceNumberPrefix { get; set; }
        public string InvoiceNumberBase { get; set; }
    }

    public class ControlCodeGeneratorService : IControlCodeGeneratorService
    {
        private ISettingsCoordinator _settingsCoordinator;

        public ControlCodeGeneratorService(ISettingsCoordinator settingsCoordinator)
        {
            _settingsCoordinator = settingsCoordinator;
        }

        public ControlCodeData GetControlCodeDataForInvoice(Invoice invoice)
        {
            // All three setting names switch together on the invoice type, so a return always uses
            // the credit-note authorization, key and limit date as one set.
            var auth_setting = invoice.invoiceType == Invoice.InvoiceType.Return ?  "system.invoice.bolivia.controlcodes.creditnote.authorizationNumber" : "system.invoice.bolivia.controlcodes.authorizationNumber";
            var key_setting = invoice.invoiceType == Invoice.InvoiceType.Return ? "system.invoice.bolivia.controlcodes.creditnote.key" : "system.invoice.bolivia.controlcodes.key";
            var limit_setting = invoice.invoiceType == Invoice.InvoiceType.Return ? "system.invoice.bolivia.controlcodes.creditnote.limitdate" :  "system.invoice.bolivia.controlcodes.limitdate";


            var authorizationNumber_raw = _settingsCoordinator.system.getSettingAsString(auth_setting);
            // A missing or non-numeric authorization number ends generation with null rather than
            // an exception.
            if (!long.TryParse(authorizationNumber_raw, out long authorizationNumber))
            {
                return null;
            }


            var key = _settingsCoordinator.system.getSettingAsString(key_setting);
            if (key == null)
            {
                return null;
            }

            var nitEmisor = _settingsCoordinator.system.getSettingAsString("system.invoice.bolivia.controlcodes.emiterNit");

            if (nitEmisor == null)
            {
                return null;
            }


            // Unlike the other settings, a missing limit date is not treated as an error and is
            // passed on as null.
            DateTime? limit = _settingsCoordinator.system.GetSettingAsDateTime(limit_setting);

            return GetControlCodeDataForInvoice(invoice, authorizationNumber, key, limit, nitEmisor);

        }

        public ControlCodeData GetControlCodeDataForInvoice(Invoice invoice, long authorizationNumber, string key, DateTime? limitDate, string nitEmisor)
        {
            var ret = new ControlCodeData
            {
                AuthorizationNumber = authorizationNumber,
                LimitDate = limitDate,
                NitNumber = nitEmisor
            };

            var incomingInvoicenumber = invoice.invoiceNumber;
            var spliiteds = incomingInvoicenumber.Split(new char[]{'-'});

            // Explicit prefix and base on the invoice take priority; otherwise "001-12345" splits
            // into prefix "001" and base "12345", while "12345" or "A-1-2" (not exactly two parts)
            // is kept whole as the base.
            if (!string.IsNullOrWhiteSpace(invoice.InvoiceNumberPrefix) && !string.IsNullOrWhiteSpace(invoice.InvoiceNumberBase))
            {
                ret.InvoiceNumberBase = invoice.InvoiceNumberBase;
                ret.InvoiceNumberPrefix = invoice.InvoiceNumberPrefix;
            }
            else if (spliiteds.Length ==2)
            {
                ret.InvoiceNumberBase = spliiteds[1];
                ret.InvoiceNumberPrefix = spliiteds[0];
            }
            else
            {
                ret.InvoiceNumberBase = invoice.invoiceNumber;
            }

            // The base must parse as a long: "A-1-2" is kept whole, fails here and the method
            // returns null.
            if (!long.TryParse(ret.InvoiceNumberBase, out var invoiceNumberlong))
            {
                return null;
            }

            var customerIdAsString = invoice.customer?.ClientId;

            // A missing customer or a blank ClientId is sent as "0".
            if (string.IsNullOrWhiteSpace(customerIdAsString))
            {
                customerIdAsString = "0";
            }


            // Math.Abs drops the sign of the total, so a total of -150.50 is encoded as 150.50.
            var controlCode = Facturacion.GenerarCodigoDeControl(authorizationNumber,
                    invoiceNumberlong,
                    customerIdAsString,
                    invoice.fulfilledDate,
                    Math.Abs(invoice.total),
                    key);


            ret.ControlCode = controlCode;
            // The QR call takes the control code just computed, so it must run after
            // GenerarCodigoDeControl.
            var qrCode = Facturacion.GenerarCodigoQr(authorizationNumber, invoiceNumberlong, customerIdAsString,
                invoice.fulfilledDate, controlCode, nitEmisor, Math.Abs(invoice.total), Math.Abs(invoice.total), 0, 0, 0, 0);

            // A null QR result leaves QrCode null while the control code is still returned.
            ret.QrCode = qrCode?.Contenido;

            return ret;
        }

    }
}
