/*
 * Imports comma-delimited stock files from a configured input folder, matches each row to a
 * product by style number, and reports the result. ImportPendingFiles drives each file in sorted
 * path order: ImportFile stores the rows as details on a new import record and returns its id.
 * ProcessFile then matches those details to products, updates each matched product's external item
 * number and quantity, and adds error details for stocked products the file left out. The file is
 * then moved to the done folder, and GenerateReportsForFile writes PDF and XLSX reports that may
 * be emailed. Each stage opens its own unit of work, so ImportFile must commit before ProcessFile
 * can find the record by id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Interface.UltraPOS;
using Galtefen.JSMS.Business.Services.EMail;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Services.UltraPOSInterface
{
    public class UltraDataFileImportService
    {
        private IAppSession _appSession;
        private ISettingsCoordinator _settingsCoordinator;
        private UltraDataFileRepository _repository;
        private EMailService _eMailService;
        /// <summary>
        /// Consulted in ProcessFile when a style number from the file has no direct product match.
        /// </summary>
        private UltraStyleNumberMaps _maps;
        private static Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        
        public UltraDataFileImportService(IAppSession appSession, ISettingsCoordinator settingsCoordinator, EMailService eMailService, UltraDataFileRepository repository, UltraStyleNumberMaps maps)
        {
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
            _repository = repository;
            _eMailService = eMailService;
            _maps = maps;
        }

        public void ImportPendingFiles()
        {
            // All three values come from system settings; a blank report address turns off
            // emailing but not report generation.
            var inputFolder = _settingsCoordinator.system[SettingKeys.skSystemInterfaceUltraPOSFileImportFolder];
            var doneFolder = _settingsCoordinator.system[SettingKeys.skSystemInterfaceUltraPOSFileImportDoneFolder];
            var reportEmail = _settingsCoordinator.system[SettingKeys.skSystemInterfaceUltraPOSFileImportReportEmail];

            _logger.Info("Importing pending files");
            _logger.Debug("   Input Folder: " + inputFolder);
            _logger.Debug("   Done Folder : " + doneFolder);
            
            // check settings
            if (!Directory.Exists(inputFolder))
            {
                // Both folders are checked before any file is touched, so a bad path stops the
                // whole run with ConfigurationNeededException instead of failing file by file.
                _logger.Error("Input Folder '" + inputFolder + "' Does not exist!");
                throw new ConfigurationNeededException(0, "Input folder does not exist", "");
            }
            
            if (!Directory.Exists(doneFolder))
            {
                _logger.Error("Done Folder '" + doneFolder + "' Does not exist!");
                throw new ConfigurationNeededException(0, "Done folder does not exist", "");
            }
            
            
            var files = Directory.GetFiles(inputFolder);
            // All paths share the input folder, so sorting the full paths processes files in
            // file-name order.
            var sortedFiles = files.OrderBy(f =>f);
            
            foreach (var file in sortedFiles)
            {
                if (file is null)
                {
                    continue;
                }

                // Declared outside the try so the report stage below can use the id after the
                // move.
                var ultraFileInfoId = 0;
                // if we get an error on the file, dont move it across, so we can pickup when it goes
                try
                {
                    _logger.Info("Processing " + file);
                    // ImportFile returns 0 when a record with this exact path already exists.
                    ultraFileInfoId = ImportFile(file);
                    if (ultraFileInfoId == 0)
                    {
                        _logger.Info("Skipping File " + file);
                    }

                    ProcessFile(ultraFileInfoId);
                }
                catch (Exception ex)
                {
                    _logger.Error($"Error processing file " + file);
                    _logger.Error(ex);
                    // Skipping here also skips the move and the report, so the file stays in the
                    // input folder and is picked up again on the next run.
                    continue;
                }
                
                // if no errors, we then move the file to the done folder.
                var donefilename = Path.Combine(doneFolder, Path.GetFileName(file));
                try
                {
                    _logger.Info("Moving file to " + donefilename);
                    // File.Move throws if the done folder already has a file with this name; that
                    // is only logged, and the report is still generated.
                    File.Move(file, donefilename);
                }
                catch (Exception e)
                {
                    _logger.Error("Unable to move file " + file + " to " + donefilename);
                }
                
                // After we move it, also generate a report from the DB
                try
                {
                    var reportFileName = Path.Combine(doneFolder, Path.GetFileName(file));

                    // Every ".csv" in the path is replaced, e.g. done\sales.csv becomes
                    // done\sales_import_report, and GenerateReportsForFile appends .pdf and .xlsx
                    // to it.
                    reportFileName = reportFileName.Replace(".csv", "_import_report");
                    _logger.Info("Generating Report : " + reportFileName);

                    // Generate report and spreadsheet 
                    GenerateReportsForFile(ultraFileInfoId, reportFileName);
                    
                    // Email to address (if set)
                    _logger.Info("Emailing Reports");
                    if (!string.IsNullOrWhiteSpace(reportEmail))
                    {
                        // Opens the two files by the extensions GenerateReportsForFile appended,
                        // so both names must stay in step with that method.
                        _eMailService.SendMessageForReport(File.OpenRead(reportFileName + ".pdf"), File.OpenRead(reportFileName + ".xlsx"), reportEmail, "Ultra Interface - Import Report");
                    }

                }
                catch (Exception ex)
                {
                    // A report or email failure is logged and the loop moves on to the next file;
                    // the file has already been moved by this point.
                    _logger.Error(ex, "Error generating report");
                }
                
                

            }
        }

        /// <summary>
        /// Returns the id of the new committed import record, returns 0 if this path was imported
        /// before, and throws FileNotFoundException if the file is missing.
        /// </summary>
        public int ImportFile(string filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("File not found", filename);
            }

            using (var uow = _appSession.BeginUnitOfWork())
            {
                // The duplicate check compares the exact path string, so the same file reached
                // through a different path counts as new.
                if (uow.Query<UltraImportFileInfo>().Any(u => u.FileNameImported == filename))
                {
                    return 0; // do not import file again
                }

                // The record is attached to this unit of work and is only saved by the commit
                // after all lines are read.
                var ultraFile = _repository.CreteNewImportRecord(uow, filename);

                _logger.Info("Importing file " + filename);
                _logger.Info("Reading lines..");
                var lines = 0;
                var errors = 0;

                using (StreamReader sr = File.OpenText(filename))
                {
                    string s;
                    while ((s = sr.ReadLine()) != null)
                    {
                        _logger.Trace($"Line {lines}: {s}");

                        // use comma delimted
                        var p = s.Split(new[] { ',' });

                        var styleNumber = "";
                        var itemNumber = "";
                        var quantity = 0;
                        var price = 0M;

                        // store item number, description, qty,  price
                        try
                        {
                            styleNumber = p[2];
                            itemNumber = p[1];
                            // A non-integer quantity, an unparsable price or a row with fewer than
                            // five fields throws into the catch, which counts the row as an error
                            // and skips it.
                            quantity = Int32.Parse(p[3]);
                            price = Decimal.Parse(p[4]);
                        }
                        catch (Exception e)
                        {
                            // lines counts only rows parsed successfully, so the number logged is
                            // the count of good rows before this one, not its position in the
                            // file.
                            _logger.Error($"Error parsing line {lines} : {e.Message}");
                            errors++;
                            continue;
                        }

                        _logger.Trace($"Parsed - {itemNumber} {styleNumber} {quantity} {price}");
                        ultraFile.AddImportedDetail(itemNumber, styleNumber, quantity, price);
                        lines++;

                    }

                    _logger.Info($"Read {lines} lines, {errors} had errors");

                    // Runs only once the whole file has been read, so the record and all its
                    // details are saved together or not at all.
                    uow.CommitChanges();
                    return ultraFile.id;
                }
            }
        }

        /// <summary>
        /// Loads the import record, binds it as the report's data source, and writes two files
        /// named by appending .pdf and .xlsx to the given base name.
        /// </summary>
        public void GenerateReportsForFile(int id, string reportFileNameWithoutExtension)
        {
            
            using (var uow = _appSession.BeginUnitOfWork())
            {

                var ultraFileInfo = uow.Query<UltraImportFileInfo>().FirstOrDefault(f => f.id == id);
                if (ultraFileInfo == null)
                {
                    throw new InvalidOperationException("cant find file with that id");
                }
                var rpt = new UltraImportReport()
                {
                    bindingSource1 =
                    {
                        DataSource = ultraFileInfo
                    }
                };

                rpt.ExportToPdf(reportFileNameWithoutExtension + ".pdf");
                rpt.ExportToXlsx(reportFileNameWithoutExtension + ".xlsx", new DevExpress.XtraPrinting.XlsxExportOptions()
                {
                    ExportMode = DevExpress.XtraPrinting.XlsxExportMode.SingleFile,
                    RawDataMode = true,
                    SheetName = "Ultra Import Report"
                });

            }
        }

        /// <summary>
        /// Matches every detail of the import record to a product, records the product's stock on
        /// the detail and the file's values on the product, then adds error details for stocked
        /// products the file never matched, and stamps the processing date.
        /// </summary>
        public void ProcessFile(int id)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                
                var ultraFileInfo = uow.Query<UltraImportFileInfo>().FirstOrDefault(f => f.id == id);

                if (ultraFileInfo is null)
                {
                    throw new InvalidOperationException("cant find file with that id");
                }

                var foundProductIds = new List<int>();
                
                // Iterates over a copy of the detail collection; details for missing products are
                // added to the record only after this loop.
                foreach (var detail in ultraFileInfo.Details.ToArray())
                {

                    var errorMessage = "";
                    // find the product in Charm from the detail
                    var targetStyleNumber = detail.IxmezoStyleNumber;
                    // Lookup order is direct style number, then the style number map, then the
                    // polishing cloth fallback; each later step runs only if the earlier ones
                    // found nothing.
                    var prod = uow.Query<Product>().FirstOrDefault(i => i.styleNumber == targetStyleNumber);
                    
                    // check the map file if not
                    if (prod is null && _maps.GetCharmNumberForUltraNumber(targetStyleNumber) != null)
                    {
                        // The mapped number is used for the query only; targetStyleNumber keeps
                        // the file's value.
                        var mappedNumber = _maps.GetCharmNumberForUltraNumber(targetStyleNumber);
                        prod = uow.Query<Product>().FirstOrDefault(p => p.styleNumber == mappedNumber);
                    }

                    // hard map polishing cloth, as it isnt a standard product
                    if (prod is null && detail.IxmezoStyleNumber.ToUpper().Contains("POLISHING CLOTH"))
                    {
                        // The match is case-insensitive, e.g. "Silver Polishing Cloth" resolves to
                        // the PANCLOTH product.
                        targetStyleNumber = "PANCLOTH";
                        prod = uow.Query<Product>().FirstOrDefault(i => i.styleNumber == targetStyleNumber);
                    }
                    

                    // Unmatched details are flagged as errored and leave no product changed.
                    if (prod is null)
                    {
                        // if not found, mark the IF detail as errored and store the target
                        detail.Comments = "Unable to find product in Charm";
                        detail.Errored = true;
                    }
                    else
                    {

                        // Collected so the check after the loop can tell which stocked products
                        // the file covered.
                        foundProductIds.Add(prod.id);

                        // find the SOH for store
                        var soh = uow.Query<ViewCurrentProductInventorySummary>().Where(p => p.product.id == prod.id)
                            .Select(p => p.qtyOnHand).FirstOrDefault();

                        // Stores the default quantity when the product has no inventory summary
                        // row.
                        detail.CharmQuantity = soh;


                        // if found, store the data on the product
                        prod.ExternalItemNumber = detail.UltraItemNumber;
                        // A matched product is set to not use the external price and is made
                        // active, even if it was inactive before.
                        prod.UsesExternalPrice = false;
                        prod.ExternalQuantity = detail.UltraQuantity;
                        prod.ExternalQuantityDate = DateTime.Now;
                        
                        // store comment if we used an old style number
                        if (targetStyleNumber != detail.IxmezoStyleNumber)
                        {
                            // targetStyleNumber differs from the file's value only after the
                            // polishing cloth fallback, so products found through the map get the
                            // plain Processed comment.
                            detail.Comments = $"Processed (Using '{targetStyleNumber}' instead of '{detail.IxmezoStyleNumber}' as style number)";
                            
                        }
                        else
                        {
                            detail.Comments = $"{errorMessage}Processed";
                            
                        }

                        prod.Active = true;

                        // Mark it processed
                        detail.Errored = false;
                        
                    }

                    // commit
                    uow.CommitChanges();
                }
                
                //now check for products in charm not in the IF
                var active = uow.Query<ViewCurrentProductInventorySummary>()
                    .Where(vcpi => vcpi.qtyOnHand != 0)
                    .Select(vcpi => vcpi.product.id).ToList();

                // Any nonzero quantity counts, including negative. For example, if products 5, 7
                // and 9 have stock and the file matched 5 and 9, product 7 gets an error detail.
                var missingProds = active.Where(i => !foundProductIds.Contains(i)).ToList();

                _logger.Trace($"Found {missingProds.Count} products in charm with qty not in file.");

                foreach (var missingId in missingProds)
                {
                    var missingProd = uow.Query<Product>().FirstOrDefault(p => p.id == missingId);

                    if (missingProd is not null)
                    {
                        // The added detail has an empty item number and zero quantity and price,
                        // so it appears in the report alongside the file's own rows.
                        var ultraDetail = ultraFileInfo.AddImportedDetail("", missingProd.styleNumber, 0, 0);
                        ultraDetail.Errored = true;
                        ultraDetail.Comments = "Product is in Charm but not in Ultra File";
                        ultraDetail.CharmQuantity =
                            uow.Query<ViewCurrentProductInventorySummary>().Where(i => i.product.id == missingId)
                                .Select(q => q.qtyOnHand).FirstOrDefault();
                    }

                }
                

                // The final commit saves the added error details together with the processing
                // date.
                ultraFileInfo.DateProcessed = DateTime.Now;
                uow.CommitChanges();
            }

        }
    }
    
    
}
