/*
 * Declares the contract for writing the Clutch interface files. It covers file naming per type,
 * checking the target folder, opening writers, and separate customer and transaction files for
 * optional date ranges, plus helpers that turn an invoice or its payments into text fields.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    /// <summary>
    /// The Clutch interface: writes the interface files.
    /// </summary>
    public interface IClutchInterfaceFileGenerator
    {
        string GetFileNameForType(string type);
        void ValidateFolderExists();
        void GenerateFiles();
        /// <summary>
        /// Unlike the Big variant, there is no vendor parameter; the callback receives a string.
        /// </summary>
        StreamWriter GetStreamWriterOfType(string type, Func<string,object> fileNameSetTo);
        FileGenerationResults GenerateCustomerFileFor(DateTime?startDate = null, DateTime?endDate = null);
        /// <summary>
        /// Both date bounds are optional, as in GenerateCustomerFileFor.
        /// </summary>
        FileGenerationResults GenerateTransactionFileFor(DateTime? startDate= null, DateTime?endDate =null);
        string GetOrderRefId(Model.Invoice invoice);
        string GetInvoiceItems(Model.Invoice invoice);
        /// <summary>
        /// Takes the whole payment sequence and returns one string.
        /// </summary>
        string GetInvoicePaymentMethods(IEnumerable<Model.InvoicePayment> invoicePayments);
        string InvoicePaymentPaymentType(Model.InvoicePayment invoicePayment);
    }
}
