/*
 * Exports, for each product vendor flagged to send data to BIG, two JSON files into a fixed
 * folder: one with the invoice lines fulfilled in a date range and one with the vendor's current
 * inventory. GenerateBigFileFor drives the run. It opens one unit of work, queries the vendors,
 * and for each vendor asks GetStreamWriterOfType for the two writers. That method creates the
 * folder if needed and builds a timestamped name. The run returns a FileGenerationResults listing
 * every file path written and the count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Data.Linq;
using Newtonsoft.Json;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using NLog;
using DevExpress.Xpo;
namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
    /// <summary>
    /// Holds no per-run state; each call to GenerateBigFileFor builds its own results object and
    /// unit of work.
    /// </summary>
    public class BigInterfaceFileGenerator : IBigInterfaceFileGenerator
    {
        /// <summary>
        /// Session used only to open the unit of work that all vendor, invoice and inventory
        /// queries share.
        /// </summary>
        private readonly IAppSession _appSession;
        public const string OutputFolder = @"C:\charm\interfaces\big";
        public BigInterfaceFileGenerator(IAppSession appSession)
        {
            _appSession = appSession;
        }
        /// <summary>
        /// With the default empty vendor name the result has two adjacent hyphens, as in
        /// "BIG-Sales--" followed by fourteen timestamp digits and ".json".
        /// </summary>
        public string GetFileNameForType(string type,string vendorName="")
        {
            // "HH" is the 24-hour clock, so a morning and an evening run at the same clock reading
            // produce different names.
            var timeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            return type + "-" + vendorName + "-" + timeStamp+".json";
        }
        public void ValidateFolderExists()
        {
            if (!Directory.Exists(OutputFolder))
                Directory.CreateDirectory(OutputFolder);
        }
        /// <summary>
        /// Runs with no range, which exports sales from the first day of 1990 up to today.
        /// </summary>
        public void GenerateFiles()
        {
            GenerateBigFileFor();
        }
        /// <summary>
        /// The callback receives the full path before the file is created, so callers can record
        /// the name even if creation then throws.
        /// </summary>
        public StreamWriter GetStreamWriterOfType(string type, string vendorName, Func<string, object> fileNameSetTo)
        {
            ValidateFolderExists();
            var fileName = Path.Combine(OutputFolder, GetFileNameForType(type,vendorName));
            fileNameSetTo(fileName);
            // File.CreateText truncates any existing file of the same name rather than appending.
            return File.CreateText(fileName);
        }
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Turns a vendor name into a file-name fragment: spaces and any character invalid in file
        /// names become '-', so "A\B Co" becomes "A-B-Co".
        /// </summary>
        private static string SafeFileNamePart(string name)
        {
            var chars = name.Replace(' ', '-').ToCharArray();
            var invalid = Path.GetInvalidFileNameChars();
            for (int i = 0; i < chars.Length; i++)
                if (invalid.Contains(chars[i]) || chars[i] == '\\') chars[i] = '-';
            return new string(chars);
        }
        /// <summary>
        /// Dates are reduced to their day part, and the range is inclusive at both ends. An invoice
        /// fulfilled late on the end day is still included, because its fulfilled date is also
        /// compared without its time.
        /// </summary>
        public FileGenerationResults GenerateBigFileFor(DateTime? startDate = null, DateTime? endDate = null)
        {
            var results = new FileGenerationResults
            {
                FilesGenerated = true
            };
            results.Files = new List<string>();
            _logger.Trace($"GenerateBigFileFor(startDate: {startDate}, endDate: {endDate}");
            var fromReport = startDate != null ? startDate.Value.Date : new DateTime(1990, 1, 1);
            var toreport = endDate != null ? endDate.Value.Date : DateTime.Now.Date;
            // Any bound before 1990 is raised to the first day of 1990, so a start in 1985 behaves
            // like no start at all.
            if (fromReport.Year < 1990) fromReport = new DateTime(1990, 1, 1);
            if (toreport.Year < 1990) toreport = new DateTime(1990, 1, 1);
            // The sales below are those fulfilled on the range's days; the inventory is the
            // current stock, whatever the range.
            results.FromReportDate = fromReport;
            results.ToReportDate = toreport;
            _logger.Info($"Generating For startDate: {fromReport}, endDate: {toreport}");
            // Counts two files per vendor. With no flagged vendors it stays zero, Files stays
            // empty, and FilesGenerated still reads true.
            int nbFiles = 0;
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var vendorIdList1 = uow.Query<ProductVendor>().Where(x => x.SendDataToBig == true).ToList();
                foreach (var vendor in vendorIdList1)
                {
                    // Both callbacks write the same property, and the inventory one runs second.
                    // Each vendor therefore leaves FileName holding its inventory path, and after
                    // the loop it holds the last vendor's.
                    using (var swSALE = GetStreamWriterOfType("BIG-Sales", SafeFileNamePart(vendor.name), s => results.FileName = s))
                    using (var swINVENTORY = GetStreamWriterOfType("BIG-Inventory", SafeFileNamePart(vendor.name), s => results.FileName = s))
                    {
                    // Only invoice lines on invoices fulfilled within the range are exported, for
                    // products whose vendor is this supplier.
                    var invoiceList = uow.Query<InvoiceDetail>()
                        .Where(d => d.product.vendor.id == vendor.id
                                    && d.Invoice.state == Invoice.InvoiceState.Fulfilled
                                    && d.Invoice.fulfilledDate.Date >= fromReport && d.Invoice.fulfilledDate.Date <= toreport);
                    // ToList runs the query while the unit of work is still open. The sales Vendor
                    // field prefers BigVendorCode and falls back to the name when the code is null
                    // or empty.
                    var artifactList = invoiceList.Select(d => new
                    {
                        CustomerInvoiceNumber = d.Invoice.invoiceNumber,
                        InvoiceDetailId = d.id,
                        LineNumber = 1,
                        StockNumber = d.product.vendorSku,
                        InvoiceFullfilledDate = d.Invoice.fulfilledDate,
                        DatePurchase = "",
                        Vendor = string.IsNullOrEmpty(vendor.BigVendorCode) ? vendor.name : vendor.BigVendorCode,
                        VendorStyleNumber = d.product.styleNumber,
                        Category = d.product.department != null ? d.product.department.name : "Unknown",
                        SubCategory = "Unknown",
                        Description = d.description,
                        Quantity = d.qty,
                        ItemCost = d.cost,
                        ItemRetail = d.listPrice,
                        UPCCode = "NONE",
                        StoreNumber = 173,
                        SalesAssociates = "",
                        CustomerNumber = d.Invoice.customer.id,
                        Ownership = "",
                        SpecialOrderFlag = "",
                        MetalType = "",
                        ImageFilenames = ""
                    }).ToList();
                    // The inventory query has no date filter; every summary row whose product
                    // belongs to this vendor is exported.
                    var inventoryList =
                        uow.Query<ViewCurrentProductInventorySummary>().Where(v => v.product.vendor.id == vendor.id);
                    // Unlike the sales rows, Vendor here is always the vendor's name, never
                    // BigVendorCode.
                    var artifactList2 = inventoryList.Select(v => new
                    {
                        StockNumber = v.product.vendorSku,
                        SerialNumber = "",
                        DatePurchased = "",
                        Vendor = vendor.name,
                        VendorStyle = v.product.styleNumber,
                        VendorId = vendor.id,
                        VendorInvoiceNumber = "",
                        Category = v.product.department != null ? v.product.department.name : "Unknown",
                        SubCategory = "Unknown",
                        Description = v.product.description,
                        QtyOnHand = v.qtyOnHand,
                        QtyOnOrder = v.qtyOnOrder,
                        ItemCost = v.product.cost,
                        ItemRetail = v.product.price,
                        MSRP = "",
                        UPCCode = "",
                        StoreNumber = 173,
                        LayawayFlag = "",
                        Ownership = "",
                        SpecialOrder = "",
                        MetalType = "",
                        PrimaryStoneType = "",
                        ImageFileNames = ""
                    }).ToList();
                    // Each list becomes a single JSON array on one line; a vendor with no rows
                    // still gets a file containing "[]".
                    string output = JsonConvert.SerializeObject(artifactList);
                    string output2 = JsonConvert.SerializeObject(artifactList2);
                    swSALE.WriteLine(output.ToString());
                    // The path is read from the underlying FileStream before Close, since the
                    // stream is no longer usable afterwards.
                    results.Files.Add(((FileStream) swSALE.BaseStream).Name);
                    swSALE.Close();
                    nbFiles++;
                    swINVENTORY.WriteLine(output2.ToString());
                    results.Files.Add(((FileStream) swINVENTORY.BaseStream).Name);
                    // Overwritten on every vendor, so only the last vendor processed is reported.
                    results.Vendor = vendor.name;
                    swINVENTORY.Close();
                    nbFiles++;
                    }
                }
            }
            // Set only after the loop, so an exception partway through leaves callers with no
            // results object at all.
            results.NumberOfFiles = nbFiles;
            return results;
        }
    }
}
