  /*
   * Pulls sales orders from an external site API and turns each one into a local invoice with its
   * customer, lines, shipping line and payments. RunDownloadSalesJob checks the required settings,
   * opens a job record, then either pages through pending orders by sequence number or fetches the
   * one order named by OrderNumber, and hands each order to ProcessSale. ProcessSale works in its
   * own unit of work: it rebuilds the invoice, reconciles its total with the site, posts it or
   * locks it, then calls GenerateAndSendFiscalDoc and GenerateAndSendReceipt and reports the
   * order's status back to the site. The job object is shared by all of these calls and gathers
   * their messages. Mode and OrderNumber must be set before RunDownloadSalesJob or ResendReceipt
   * is called.
   */
  using System;
  using System.IO;
  using System.Threading.Tasks;
  using System.Linq;
  using DevExpress.XtraPrinting;
  using DevExpress.Xpo;
  using NLog;
  using Galtefen.Charm.Common.TaxCalculation;
  using Galtefen.Charm.Objects.Dto.Transactions;
  using Galtefen.Charm.Objects.Specs.Store.Inventory;
  using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;
  using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
  using Galtefen.JSMS.Business.Constants;
  using Galtefen.JSMS.Business.FiscalDocuments.Model;
  using Galtefen.JSMS.Business.FiscalDocuments.Providers.Colombia.RUA.Interface;
  using Galtefen.JSMS.Business.Model;
  using Galtefen.JSMS.Business.Model.FiscalDocuments;
  using Galtefen.JSMS.Business.Model.Lookups;
  using Galtefen.JSMS.Business.Services.EMail;
  using Galtefen.JSMS.Business.Services.Framework.Services.Base;
  using Galtefen.JSMS.Business.Services.Framework.Services.Security;
  using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
  using Galtefen.JSMS.Business.Services.Localization;
  using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;
  using Galtefen.CharmSysCloud.Client;
  using Galtefen.JSMS.Business.Model.Interface.CharmSysCloudExtSiteApi;

  namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi
  {
      /// <summary>
      /// Mode and OrderNumber are the only mutable state, and both are read rather than written by
      /// the methods here. Every database step opens its own unit of work from the app session.
      /// </summary>
      public class CharmSysCloudExtSiteSalesDownloadService
      {
          /// <summary>
          /// Single has the same underlying value as SingeOrder, so either name selects the
          /// single-order branch of RunDownloadSalesJob.
          /// </summary>
          public enum DownloadMode
          {
              PendingOrders, 
              SingeOrder,
              Single = SingeOrder
          }

          /// <summary>
          /// The property is not initialized, so it starts at the enum's first member,
          /// PendingOrders, and a run pages through pending orders unless the caller changes it.
          /// </summary>
          public DownloadMode Mode { get; set; }
          /// <summary>
          /// In single-order mode this is sent to the site to fetch one order. ResendReceipt
          /// matches it against Invoice.invoiceNumber.
          /// </summary>
          public string OrderNumber { get; set; }

          private static Logger _logger = LogManager.GetCurrentClassLogger();

          /// <summary>
          /// All calls to the site (order fetches, status updates, fiscal document and receipt
          /// posts) go through this client.
          /// </summary>
          private readonly CharmSysCloudExtSiteApiClient _client;
          private readonly IAppSession _appSession;
          private readonly ISettingsCoordinator _settingsCoordinator;
          /// <summary>
          /// Used only after a job run, to mail the job's warning-and-higher text when the run ends
          /// as Errored.
          /// </summary>
          private readonly EMailService _EMailService; 
          private readonly ICharmCultureInfo _cultureInfo;
          private readonly IFiscalDocumentGeneratingService _fiscalDocumentGeneratingService;
          private readonly IReceiptPrintingService _receiptPrintingService;

          /// <summary>
          /// Only stores the dependencies. Nothing is checked here, so a missing dependency shows
          /// up later, at its first use.
          /// </summary>
          public CharmSysCloudExtSiteSalesDownloadService(
              CharmSysCloudExtSiteApiClient client,
              IAppSession appSession,
              ISettingsCoordinator settingsCoordinator,
              ICharmCultureInfo cultureInfo,
              IFiscalDocumentGeneratingService fiscalDocumentGeneratingService,
              IReceiptPrintingService receiptPrintingService, EMailService emailService)
          {
              _client = client;
              _appSession = appSession;
              _settingsCoordinator = settingsCoordinator;
              _EMailService = emailService; 
              _fiscalDocumentGeneratingService = fiscalDocumentGeneratingService;
              _cultureInfo = cultureInfo;
              _receiptPrintingService = receiptPrintingService;
          }

          /// <summary>
          /// Returns the job record as read back from a new session after everything is committed.
          /// When the location or shipping product setting is missing or invalid, the job is marked
          /// errored and saved, and then an exception is thrown instead of a result being returned.
          /// </summary>
          public async Task<CharmSysCloudExtSiteApiJobRun> RunDownloadSalesJob()
          {
              // This unit of work owns the job record and the sales-download status record.
              // ProcessSale opens its own unit of work for each order, so committing here saves
              // the job and the sequence cursor but not the invoices.
              using (var uow = _appSession.BeginUnitOfWork())
              {
                  var job = new CharmSysCloudExtSiteApiJobRun(uow)
                  {
                      StartTime = DateTime.Now,
                      JobType = ApiJobRunType.SalesDownload,
                  };

                  job.Info("Job Starting Up.");

                  var connectClarisa = _settingsCoordinator.system.getSettingAsBool(SettingKeys
                      .skSystemFiscalInterfaceColombiaRUAEnabled, defaultValue: false);            
                  // When the Colombian RUA fiscal interface setting is on, a connection is opened
                  // through the RUA interface class before any order is read. That class is built
                  // from the concrete AppSession type, so if the injected IAppSession is some
                  // other type, the cast throws.
                  if (connectClarisa)
                  {
                      job.Info("Connecting to clarisa");
                      var clarisa = new ConnectClarisa((AppSession)_appSession);
                      clarisa.connectToClarisa();
                  }

                  // The setting defaults to 0, so 0 stands for "not configured". The run stops
                  // before any order is fetched.
                  var locationId = _settingsCoordinator.system.getSettingAsInt(SettingKeys
                      .skCharmSysCloudExtSiteApiInventoryLocationId, defaultValue: 0);
                  if (locationId == 0)
                  {
                      job.Error("Location Id is Not Set.");
                      job.Completed();

                      // The errored job is committed before the throw so that the failed run stays
                      // recorded. Without this commit, disposing the unit of work would drop the
                      // record.
                      await uow.CommitChangesAsync();
                      throw new Exception("Location id is not set");
                  }

                  var shippingProductId =
                      _settingsCoordinator.system.getSettingAsInt(
                          SettingKeys.skCharmSysCloudExtSiteShippingProductId, defaultValue: 0);
                  if (shippingProductId == 0)
                  {
                      job.Error("Shipping Product Id is Not Set.");
                      job.Completed();

                      await uow.CommitChangesAsync();
                      throw new Exception("Shipping Product id is not set");
                  }

                  // Only the existence of the location is checked here. ProcessSale receives the
                  // id and loads the location again in its own session, because XPO objects can
                  // only be assigned to objects in the same session.
                  var location = await uow.Query<ProductLocation>().FirstOrDefaultAsync(l => l.id == locationId);

                  if (location == null)
                  {
                      job.Error($"Location with id {locationId} was not found.");
                      job.Completed();

                      await uow.CommitChangesAsync();
                      throw new Exception($"Location with id {locationId} was not found.");
                  }

                  if (this.Mode == DownloadMode.PendingOrders)
                  {
                      // The status record keeps LastSalesDownloadSequence, the cursor passed to
                      // the site to ask for orders after the ones already pulled.
                      var statusRecord = await CharmSysCloudExtSiteApiStatus.GetRecord(uow);
                      var ordersProcessed = 0;

                      var done = false;
                      // The loop ends only when the site returns an empty batch. The cursor moves
                      // past every order in a batch whatever ProcessSale returns for that order.
                      do
                      {
                          job.Trace($"Pulling order batch with seq {statusRecord.LastSalesDownloadSequence}");
                          // Orders are sorted by ascending sequence so they are processed in the
                          // order the site numbered them, whatever order the site sent them in.
                          var orders = (await _client.GetSiteOrders(statusRecord.LastSalesDownloadSequence))
                              .OrderBy(s => s.Sequence).ToList();

                          if (orders.Any())
                          {
                              job.Trace($"Got {orders.Count()} sales");
                              // The cursor is set to the batch's highest sequence before the
                              // orders are processed. For example, a batch with sequences 17, 12
                              // and 15 is processed as 12, 15, 17, and the cursor becomes 17.
                              statusRecord.LastSalesDownloadSequence = orders.Max(o => o.Sequence);

                              foreach (var siteOrderDto in orders)
                              {
                                  await ProcessSale(job, location.id, shippingProductId, siteOrderDto);
                                  ordersProcessed++;
                              }

                              job.Trace($"Last downloaded sequence is now {statusRecord.LastSalesDownloadSequence}");
                              // The cursor is committed once per batch. If the process stops
                              // during a later batch, batches already completed are not requested
                              // again.
                              uow.CommitChanges();
                          }
                          else
                          {
                              job.Info("All done.");
                              done = true;
                          }
                      } while (!done);

                      job.Info($"Total Orders Processed = {ordersProcessed}");
                      job.Completed();
                  }

                  // Single-order mode leaves the sequence cursor as it is, so an order can be
                  // re-downloaded without affecting the pending-order paging.
                  if (this.Mode == DownloadMode.SingeOrder)
                  {
                      job.Info("Redownloading order " + OrderNumber);
                      // A null result from the site logs "Not found" and ends the branch without
                      // error. The job is still committed and returned.
                      var dto = await _client.GetSiteOrder(OrderNumber);
                      if (dto == null)
                      {
                          job.Info(" Not found");
                      }
                      else
                      {
                          await ProcessSale(job, location.id, shippingProductId, dto);
                      }
                  }

                  // Saves the job and, in pending mode, the final cursor value before any mail is
                  // attempted.
                  uow.CommitChanges();

                  try
                  {
                      // The outer check lets warning-only runs in as well, but the inner check
                      // sends mail only for an Errored result.
                      if (job.Result == ApiJobRunResult.Errored
                          || job.Result == ApiJobRunResult.CompletedWithWarnings)
                      {
                          // The API key setting is used only as an identifier in the mail subject.
                          var customerNumber = _settingsCoordinator.system.getSettingAsString(SettingKeys
                              .skCharmAPIKey);
                          if (job.Result == ApiJobRunResult.Errored)
                          {
                              System.Console.WriteLine("Sending job errored email");
                              await _EMailService.SendEcomSurMessage($"JOB:EcomSur Import Job - {customerNumber} - Import Failed", job.GetTextForWarningAndHigher());
                          }
                      }
                  }
                  catch (Exception e)
                  {
                      // A failure to send mail is logged and swallowed, so it never changes the
                      // job result that is returned.
                      _logger.Error(e, "Error sending out emails");
                  }
                  // The job is read again through a new session by its id, so the caller gets the
                  // committed record and not the object owned by the unit of work that is about to
                  // be disposed.
                  return await _appSession.BeginNewSession().Query<CharmSysCloudExtSiteApiJobRun>().FirstOrDefaultAsync(j => j.id == job.id);
              }
          }

          /// <summary>
          /// Returns true when the order is imported (even if locked) or deliberately skipped, and
          /// false when it is rejected or fails. All failures are caught and recorded on the job
          /// rather than thrown. BeginInvoiceProcessing and EndInvoiceProcessing bracket the work,
          /// and job.InvoiceErrors is read inside that bracket and copied into the invoice log.
          /// </summary>
          public async Task<bool> ProcessSale(CharmSysCloudExtSiteApiJobRun job, int locationId, int shippingProductId, SiteOrderDto dto)
          {
              bool retVal;
              // Each order gets its own unit of work, so one failed order leaves earlier orders'
              // committed invoices untouched. Changes are dropped if no commit happens before
              // disposal.
              using (var uow = _appSession.BeginUnitOfWork())
              {
                  job.Info($"Processing {dto.SiteOrderNumber} ({dto.Gid})");
                  job.BeginInvoiceProcessing();
                  try
                  {
                      // The location is loaded again here, through this order's session, so that
                      // it can be assigned to invoice lines created in the same session.
                      var location = await uow.Query<ProductLocation>()
                          .FirstOrDefaultAsync(l => l.id == locationId);

                      // A missing shipping product rejects the order before any invoice work. The
                      // finally block still closes the job's invoice bracket.
                      var shipping = await uow.Query<Product>()
                          .FirstOrDefaultAsync(p => p.id == shippingProductId);
                      if (shipping == null)
                      {
                          job.Error($"Shipping Product with id {shippingProductId} was not found");
                          return false;
                      }

                      // An existing invoice is found by matching the site order number to
                      // invoiceNumber. That decides between updating the existing invoice and
                      // creating a new one.
                      var i = await uow.Query<Invoice>().FirstOrDefaultAsync(i => i.invoiceNumber == dto.SiteOrderNumber);

                      if (i != null)
                      {
                          job.Warn($"Invoice with ID {dto.SiteOrderNumber} already exists in charm. (Charm Sequence = {i.S2sRev} New Sequence = {dto.Sequence} Updating");

                          // A different gid is only reported. The existing invoice keeps its own
                          // gid, and later status updates still send the site's gid when there is
                          // one.
                          if (i.gid != dto.Gid)
                          {
                              if (dto.Gid != null)
                              {
                                  job.Warn("Gid is different, adjusting");
                              }
                          }

                          // If any line is already referenced by another document, the invoice is
                          // left untouched. True is returned, so the run does not count this as a
                          // failure, and no status is sent to the site.
                          foreach (var d in i.details)
                      {
                          if (d.refencedBy.Any())
                          {
                              job.Warn("Invoice detail already referenced by a credit note? cannot reprocess. ");
                              return true;
                          }
                      }

                          // An invoice that already has a fiscal document is never rebuilt. Only
                          // the fiscal document or the receipt is pushed again to the store when
                          // the store lacks it. This block sits outside the inner try, so an
                          // exception from here is recorded on the job by the outer handler and
                          // the store's order status is left as it is.
                          if (i.FiscalDocumentGenerated)
                          {
                              job.Info("Fiscal doc already generated so order will not be re-imported.");
                              if (!dto.FiscalDocumentGenerated)
                              {
                                  job.Info("csc site doesn't have fiscal document, resending...");
                                  if (!await GenerateAndSendFiscalDoc(i.gid))
                                  {
                                      throw new Exception("Fiscaldoc Gen returns false");
                                  }
                                  job.Info("Fiscal document sent...");
                              }

                              // An empty receipt URL from the site means it has no receipt yet, so
                              // one is generated and posted. Otherwise the site is asked to resend
                              // the receipt it already holds.
                              if (string.IsNullOrWhiteSpace(dto.ReceiptUrl))
                              {
                                  job.Info("Generating and sending receipt");
                                  if (!await GenerateAndSendReceipt(i.gid))
                                  {
                                      throw new Exception("Receipt send fails");
                                  }
                                  job.Info("Receipt sent...");
                              }
                              else
                              {
                                  job.Info("Already have receipt, resending to ecom");
                                  var result = await _client.SendReceiptToECom(new CharmOrderReceiptResendDto
                                  {
                                      SiteOrderNumber = i.invoiceNumber,
                                      SiteOrderGid = i.gid
                                  });
                                  if (!result.Succeeded)
                                  {
                                      throw new Exception("Receipt resend failed " + result.Message);
                                  }

                                  job.Info("Receipt resend to ecom successfull");
                              }

                              return true;
                          }

                          // On re-import, every line and payment is deleted and then rebuilt from
                          // the incoming order, so later matching by gid finds nothing and every
                          // line is created again. ToArray takes a copy so the collection can be
                          // changed during the loop.
                          i.AddLogMessage(InvoiceLog.LogEntryType.letInfo,
                              $"Deleting details and payments since a new version {dto.Sequence} is coming in...");
                          foreach (var d in i.details.ToArray())
                          {
                              d.Delete();
                              i.details.Remove(d);
                          }


                          foreach (var p in i.payments.ToArray())
                          {
                              p.Delete();
                              i.payments.Remove(p);
                          }
                      }
                      else
                      {
                          // A new invoice takes the site's gid when one is sent, otherwise a new
                          // one. It is marked as a web invoice with its final number already
                          // assigned, and it stays InProgress until the posting step decides its
                          // state.
                          i = new Invoice(uow)
                          {
                              gid = dto.Gid ?? Guid.NewGuid(),
                              source = Invoice.InvoiceSource.Web,
                              invoiceNumber = dto.SiteOrderNumber,
                              FinalNumberAssigned = true,
                              state = Invoice.InvoiceState.InProgress,
                              S2sRev = dto.Sequence.ToString()
                          };

                          i.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"Importing with sequence {i.S2sRev}");
                      }

                      // Only Sale and Return are accepted. Any other order type throws, the outer
                      // handler records the error and returns false, and nothing is committed for
                      // this order.
                      switch (dto.OrderType)
                      {
                          case OrderType.Sale:
                              i.invoiceType = Invoice.InvoiceType.Sale;
                              break;
                          case OrderType.Return:
                              i.invoiceType = Invoice.InvoiceType.Return;
                              break;
                          default:
                              throw new ArgumentOutOfRangeException();
                      }

                      // With this setting on, the invoice is marked ExternalPos. Tax amounts for
                      // the lines and the shipping line are then taken from the site's figures
                      // instead of being computed.
                      if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiUseExternalTaxCalculationMethod, defaultValue: false))
                      {
                          i.TaxCalculationMethod = TransactionTaxCalculationMethod.ExternalPos;
                      }

                      // The invoice class code comes from the fiscal document type. For a credit
                      // note it depends on the culture: Chile gives "NC", Peru gives "BC", and any
                      // other culture leaves the code empty, so no class is set.
                      if (dto.FiscalDocumentType != null)
                      {
                          string classCode = "";
                          switch(dto.FiscalDocumentType)
                          {
                              case FiscalDocumentType.Factura:
                                  classCode = "F";
                                  break;
                              case FiscalDocumentType.FacturaA:
                                  classCode = "FacA";
                                  break;
                              case FiscalDocumentType.FacturaB:
                                  classCode = "FacB";
                                  break;
                              case FiscalDocumentType.Boleta:
                                  classCode = "B";
                                  break;
                              case FiscalDocumentType.NotaDeCredito:
                                  if (_cultureInfo.CultureString == "es-CL")
                                  {
                                      classCode = "NC";
                                  }
                                  if (_cultureInfo.CultureString == "es-PE")
                                  {
                                      classCode = "BC";
                                  }
                                  break;
                              case FiscalDocumentType.NotaDeCreditoA:
                                  classCode = "NotaA";
                                  break;
                              case FiscalDocumentType.NotaDeCreditoB:
                                  classCode = "NotaB";
                                  break;
                          }

                          // In Chile and Colombia every return gets class "NC", whatever fiscal
                          // document type the site sent.
                          if (_cultureInfo.CultureString == "es-CL" || _cultureInfo.CultureString == "es-CO")
                          {
                              if (dto.OrderType == OrderType.Return)
                              {
                                  classCode = "NC";
                              }
                          }

                          // In Argentina the site's fiscal number and generated flag are copied
                          // onto the invoice.
                          if (_cultureInfo.CultureString == "es-AR")
                          {
                              i.FiscalDocumentNumber = dto.FiscalDocumentNumber;
                              i.FiscalDocumentGenerated = dto.FiscalDocumentGenerated;
                          }

                          // An empty code skips the lookup. An unknown code throws only when at
                          // least one invoice class exists. With no classes at all, the invoice is
                          // simply left without a class.
                          if (classCode != "")
                          {
                              var invoiceClass = uow.Query<Model.Store.InvoiceClass>()
                                  .FirstOrDefault(i => i.Code == classCode);
                              if (invoiceClass == null)
                              {
                                  if (uow.Query<Model.Store.InvoiceClass>().Any())
                                  {
                                      throw new InvalidOperationException($"Order has a class code of {classCode} that was not found.");
                                  }
                              }
                              else
                              {
                                  i.Class = invoiceClass;
                              }
                          }

                      }


                      // Every order must have a customer. Without one, the outer handler records
                      // the error and the order is not saved.
                      if (dto.Customer == null)
                      {
                          throw new InvalidOperationException("Order has no customer");
                      }

                      // The customer is matched first by site customer number, then by e-mail when
                      // one is given, and otherwise a new customer is created. A customer found by
                      // e-mail then has its number overwritten with the site's number.
                      var customer = await uow.Query<Customer>()
                          .FirstOrDefaultAsync(c => c.number == dto.Customer.SiteCustomerNumber);
                      if (customer == null && !string.IsNullOrWhiteSpace(dto.Customer.EMail))
                      {
                          customer = await uow.Query<Customer>()
                              .FirstOrDefaultAsync(c => c.email == dto.Customer.EMail);
                      }
                      if (customer == null)
                      {
                          customer = new Customer(uow);
                      }

                      customer.number = dto.Customer.SiteCustomerNumber;
                      customer.email = dto.Customer.EMail;

                      // The primary address is created when missing, and its fields are
                      // overwritten on every import. A blank country, city or state in the order
                      // clears that field rather than keeping the old value.
                      if (customer.primaryAddress == null)
                      {
                          customer.primaryAddress = new CustomerAddress(uow) { customer = customer };
                      }

                      customer.primaryAddress.address1 = dto.Customer.Address1;
                      customer.primaryAddress.address2 = dto.Customer.Address2;
                      customer.primaryAddress.address3 = dto.Customer.Address3;
                      customer.primaryAddress.internationalAddress = true;
                      if (!string.IsNullOrWhiteSpace(dto.Customer.CountryCode))
                      {
                          // The country is matched on FiscalCode. An unknown code leaves the
                          // address with no country and is not reported.
                          customer.primaryAddress.country = await uow.Query<Model.Country>()
                              .FirstOrDefaultAsync(c => c.FiscalCode == dto.Customer.CountryCode);
                      }
                      else
                      {
                          customer.primaryAddress.country = null;
                      }
                      if (!string.IsNullOrWhiteSpace(dto.Customer.City))
                      {
                          // The city is matched by trimmed name and created when absent. For
                          // example, " Lima " is looked up and stored as "Lima", so leading or
                          // trailing spaces do not create duplicates.
                          var cityInternational = await uow.Query<CityInternational>()
                              .FirstOrDefaultAsync(c => c.name == dto.Customer.City.Trim());
                          if (cityInternational == null)
                          {
                              cityInternational = new CityInternational(uow);
                              cityInternational.name = dto.Customer.City.Trim();
                          }
                          customer.primaryAddress.cityInternational = cityInternational;
                      }
                      else
                      {
                          customer.primaryAddress.cityInternational = null;
                      }
                      if (!string.IsNullOrWhiteSpace(dto.Customer.State))
                      {
                          // The province follows the same rule as the city: it is matched by
                          // trimmed name and created when no match exists.
                          var province = await uow.Query<Model.Province>()
                              .FirstOrDefaultAsync(c => c.name == dto.Customer.State.Trim());
                          if (province == null)
                          {
                              province = new Model.Province(uow);
                              province.name = dto.Customer.State.Trim();
                          }
                          customer.primaryAddress.province = province;
                      }
                      else
                      {
                          customer.primaryAddress.province = null;
                      }
                      customer.primaryAddress.zipCode = dto.Customer.PostalCode;

                      // Only the first tax type code is used. An unknown code keeps the customer's
                      // current tax type.
                      if (dto.Customer.TaxTypes != null && dto.Customer.TaxTypes.Any())
                      {
                          var customerTaxType = await uow.Query<CustomerTaxType>()
                              .FirstOrDefaultAsync(c => c.FiscalCode == dto.Customer.TaxTypes.FirstOrDefault());
                          if (customerTaxType != null)
                          {
                              customer.CustomerTaxType = customerTaxType;
                          }
                      }

                      // First and last names are taken as given only when both are present.
                      // Otherwise the full name is split at spaces: "A B C" gives first name "A"
                      // and last name "B C", while "A" alone gives last name "-" and a warning.
                      if (!string.IsNullOrWhiteSpace((dto.Customer.FirstName)) &&
                          !string.IsNullOrWhiteSpace(dto.Customer.LastName))
                      {
                          customer.firstName = dto.Customer.FirstName;
                          customer.lastName = dto.Customer.LastName;
                      }
                      else if (dto.Customer.FullName != null)
                      {
                          var parts = dto.Customer.FullName.Split(' ');

                          if (parts.Length > 0)
                          {
                              customer.firstName = parts[0];
                              customer.lastName = string.Join(" ", parts.Skip(1).ToArray());
                              if (string.IsNullOrWhiteSpace(customer.lastName))
                              {
                                  job.Warn(
                                      $"Order {dto.SiteOrderNumber} The customer is missing a last name (using '-').  ");
                                  customer.lastName = "-";
                              }
                          }
                      }

                      // ClientId is always overwritten, even with null. An unknown ID type code
                      // creates a new document type whose description is the code itself. A blank
                      // code clears the type.
                      customer.ClientId = dto.Customer.IdNumber;
                      if (!string.IsNullOrWhiteSpace(dto.Customer.IdTypeCode))
                      {
                          var idType = await uow.Query<CustomerIdDocumentType>()
                              .FirstOrDefaultAsync(c => c.Code == dto.Customer.IdTypeCode);
                          if (idType == null)
                          {
                              idType = new CustomerIdDocumentType(uow)
                              {
                                  Code = dto.Customer.IdTypeCode, 
                                  Descrip = dto.Customer.IdTypeCode
                              };
                          }
                          customer.customerIdDocumentType = idType;
                      }
                      else
                      {
                          customer.customerIdDocumentType = null;
                      }
                      if (!string.IsNullOrWhiteSpace(dto.Customer.PhoneNumber))
                      {
                          //temporary restricted to first phone type
                          var customerPhoneType = await uow.Query<PhoneType>().FirstOrDefaultAsync(pt => pt.description == "Main");
                          // The number is stored on the customer's existing phone of the type
                          // described "Main", or on a new one of that type. Phones of other types
                          // are left as they are.
                          var customerPhone = customer.phoneNumbers.FirstOrDefault(p => p.phoneType.id == customerPhoneType.id);
                          if (customerPhone == null)
                          {
                              customerPhone = new CustomerPhoneNumber(uow) { customer = customer, phoneType = customerPhoneType };
                          }

                          customerPhone.number = dto.Customer.PhoneNumber;
                      }

                      i.customer = customer;

                      // A return looks up the invoice it credits by the affected order number, and
                      // then again with "P1-" removed. For example, "P1-1005" is retried as
                      // "1005". If neither is found, only a warning is logged and the credit lines
                      // keep no reference.
                      Invoice ncRefInvoice = null;
                      if (dto.OrderType == OrderType.Return)
                      {
                          ncRefInvoice = uow.Query<Invoice>().FirstOrDefault(i => i.invoiceNumber == dto.AffectedSiteOrderNumber);
                          if (ncRefInvoice == null)
                          {
                              ncRefInvoice = uow.Query<Invoice>()
                                  .FirstOrDefault(i => i.invoiceNumber == dto.AffectedSiteOrderNumber.Replace("P1-", ""));
                          }

                          if (ncRefInvoice == null)
                          {
                              job.Warn(
                                  $"Nota De Credito {dto.SiteOrderNumber} references {dto.AffectedSiteOrderNumber} which was not found.");
                          }
                      }

                      foreach (var dtoDetail in dto.Details)
                      {
                          // The product is looked up by EAN, then by style number, then by the EAN
                          // with its leading zeros removed. For example, "00789" is retried as
                          // "789".
                          var dtoProd = uow.Query<Product>().FirstOrDefault(p => p.ean == dtoDetail.Ean);
                          if (dtoProd == null)
                          {
                              dtoProd =
                                  uow.Query<Product>().FirstOrDefault(p =>
                                      p.styleNumber == dtoDetail.StyleNumber);
                          }

                          if (dtoProd == null)
                          {
                              if (dtoDetail.Ean.StartsWith("0"))
                              {
                                  var dtoProdSku = dtoDetail.Ean.TrimStart('0');
                                  dtoProd = uow.Query<Product>().FirstOrDefault(p =>
                                      p.ean == dtoProdSku);
                              }
                          }

                          // A line whose product cannot be found is skipped with a warning. The
                          // invoice total then falls short of the site total, and the later total
                          // check locks the invoice.
                          if (dtoProd == null)
                          {
                              job.Warn($"Unable to find product EAN={dtoDetail.Ean} SKU={dtoDetail.StyleNumber}");
                          }
                          else
                          {
                              // The price adjustments below apply only to sales. Return lines keep
                              // the site's prices.
                              if (dto.OrderType != OrderType.Return)
                              {
                                  // When both site prices are zero, the list price becomes the
                                  // product's own price and the sale price stays 0. For a product
                                  // priced 40, the line becomes list 40, sale 0, with a fixed
                                  // discount of 40.
                                  if (dtoDetail.UnitListPrice == 0.0m && dtoDetail.UnitSalePrice == 0.0m)
                                  {
                                      job.Warn($"DISCFIX [100%] Price for {dtoDetail.Ean} is $0.00, using charm price of {dtoProd.price} and discounting to $0");
                                      dtoDetail.UnitListPrice = dtoProd.price;
                                  }

                                  // Lines priced 0.86 at both list and sale price are handled the
                                  // same way as zero lines: the product's price becomes the list
                                  // price and the sale price stays 0.86.
                                  if (dtoDetail.UnitListPrice == 0.86m && dtoDetail.UnitSalePrice == 0.86m)
                                  {
                                      job.Warn($"DISCFIX [100%] Price for {dtoDetail.Ean} is $0.86, using charm price of {dtoProd.price} and discounting to $0.86");
                                      dtoDetail.UnitListPrice = dtoProd.price;
                                  }

                                  // Only differences over 0.02 are examined. For a product priced
                                  // 100 with list and sale both 49, |50 − 49| < 2, so the list
                                  // price becomes 100 and the line gets a discount of 51. With
                                  // both at 24, |25 − 24| < 2 matches the 75% case, which only
                                  // warns and keeps list 24.
                                  if (Math.Abs(dtoProd.price - dtoDetail.UnitListPrice) > 0.02m)
                                  {
                                      if (Math.Abs(dtoProd.price / 2.0m - dtoDetail.UnitListPrice) < 2.0m &&
                                          dtoDetail.UnitListPrice == dtoDetail.UnitSalePrice)
                                      {
                                          job.Warn(
                                              $"DISCFIX Found [50%] discounted price for {dtoDetail.Ean} {dtoProd.styleNumber}, adjusting accoringly.");
                                          dtoDetail.UnitListPrice = dtoProd.price;
                                      }
                                      else if (Math.Abs(dtoProd.price * 0.25m - dtoDetail.UnitListPrice) < 2.0m &&
                                               dtoDetail.UnitListPrice == dtoDetail.UnitSalePrice)
                                      {
                                          job.Warn(
                                              $"DISCFIX Found [75%] discounted price for {dtoDetail.Ean} {dtoProd.styleNumber} , adjusted accordingly.");
                                      }
                                      else if (!dtoDetail.Ean.StartsWith("NJBOX"))
                                      {
                                          // Lines whose EAN starts with "NJBOX" are left out of
                                          // the mismatch warning.
                                          job.Warn(
                                              $"PRICEMISMATCH Price for {dtoDetail.Ean} does not match sitePrice = {dtoDetail.UnitListPrice} charmPrice = {dtoProd.price}");
                                      }
                                  }
                              }

                              // Lines are matched to existing invoice lines by gid. After a
                              // re-import has deleted the old lines, every line is new.
                              var id = i.details.FirstOrDefault(i => i.gid == dtoDetail.Gid);
                              if (id == null)
                              {
                                  id = new InvoiceDetail(uow) { Invoice = i, gid = dtoDetail.Gid };
                                  i.details.Add(id);
                              }

                              id.widgetType = InvoiceDetail.WidgetType.Product;
                              id.location = location;
                              id.product = dtoProd;
                              id.qty = dtoDetail.UnitsSold;
                              id.listPrice = dtoDetail.UnitListPrice;
                              id.price = dtoDetail.UnitSalePrice;
                              id.taxable = dtoProd.Taxable;

                              // The second tax flag follows the site's tax figures. A zero
                              // UnitTax2 clears the flag even when the product sets it, and a
                              // nonzero UnitTax2 sets the flag even when the product does not.
                              if ((dtoDetail.UnitTax2 == 0.0m) && dtoProd.Taxable2)
                              {
                                  job.Warn($"Charm has taxable2 but ecom sur has 0.0m tax, assuming not taxable 2");
                                  id.Taxable2 = false;
                              }
                              else if (dtoDetail.UnitTax2 != 0.0m && !dtoProd.Taxable2)
                              {
                                  job.Warn($"Charm has tax 2 disabled but site shows tax2 so enableing");
                                  id.Taxable2 = true;
                              }
                              else 
                              {
                                  id.Taxable2 = dtoProd.Taxable2;
                              }

                              // With external tax, each line's tax is the site's unit tax times
                              // the units sold. For example, 1.90 × 3 gives 5.70, and it is stored
                              // as −5.70 on a return.
                              if (i.TaxCalculationMethod == TransactionTaxCalculationMethod.ExternalPos)
                              {
                                  id.taxAmount = dtoDetail.UnitTax * dtoDetail.UnitsSold;
                                  id.SecondaryTaxAmount = dtoDetail.UnitTax2 * dtoDetail.UnitsSold;
                                  if (dto.OrderType == OrderType.Return)
                                  {
                                      id.taxAmount = Math.Abs(id.taxAmount) * -1;
                                      id.SecondaryTaxAmount = Math.Abs(id.SecondaryTaxAmount) * -1;
                                  }
                              }


                              // The discount is stored as a fixed amount: list 100 and sale 49
                              // give a discount of 51.
                              if (id.listPrice != id.price)
                              {
                                  id.discountAmount = id.listPrice - id.price;
                                  id.discountType = InvoiceDetail.DiscountType.Fixed;
                              }

                              // Return lines are stored with negative quantity and price, and the
                              // list price is the magnitude of the price, so no discount is left.
                              // For example, 2 units at 30 become qty −2, price −30, list 30.
                              if (dto.OrderType == OrderType.Return)
                              {
                                  id.invoiceDetailType = InvoiceDetail.InvoiceDetailType.Return;
                                  id.qty = Math.Abs(id.qty) * -1;
                                  id.price = Math.Abs(id.price) * -1;
                                  id.listPrice = Math.Abs(id.price);
                                  id.discountAmount = 0.0M;
                                  id.discountType = InvoiceDetail.DiscountType.None;
                                  id.discountPercent = 0.0M;

                                  if (ncRefInvoice != null)
                                  {
                                      // The referenced line is matched by product only, so the
                                      // first line for that product on the original invoice is
                                      // used. When the original invoice has no line for the
                                      // product, the credit line is saved with no reference.
                                      var refInv = ncRefInvoice.details.FirstOrDefault(rid =>
                                          rid.product.id == id.product.id);
                                      id.refInvoiceDetail = refInv;
                                      if (refInv != null && Math.Abs(refInv.price) != Math.Abs(id.price))
                                      {
                                          job.Warn($"NC {i.invoiceNumber}: Line Item {dtoDetail.StyleNumber} Nota De Credito Price = {dtoDetail.UnitSalePrice}/{id.price}  Original Invoice Price = {refInv.price}");
                                      }

                                      // A zero list price here means the sale price was zero. The
                                      // list price and discount are then copied from the original
                                      // invoice's line, but only when that line's product is of
                                      // the plain Product type.
                                      if (refInv != null && id.listPrice == 0m && refInv.product.productType == Model.ProductType.Product)
                                      {
                                          id.listPrice = refInv.listPrice;
                                          id.discountAmount = refInv.discountAmount;
                                          id.discountType = refInv.discountType;
                                      }
                                  }

                              }
                              else
                              {
                                  id.invoiceDetailType = InvoiceDetail.InvoiceDetailType.Sale;
                              }

                              id.CalculateTotal();
                          }
                      }

                      // Lines with no matching gid in the incoming order are removed. This runs
                      // before the shipping line is added, so the new shipping line is never
                      // removed here.
                      foreach (var invoiceDetail in i.details.ToArray())
                      {
                          if (!dto.Details.Any((sd) => sd.Gid == invoiceDetail.gid))
                          {
                              i.details.Remove(invoiceDetail);
                              invoiceDetail.Delete();
                          }
                      }

                      // A shipping line is added on every import, priced at the charge without
                      // tax. For a return with a 5.00 charge, it becomes qty −1, list 5.00, price
                      // −5.00.
                      var shippingDetail = new InvoiceDetail(uow)
                      {
                          Invoice = i,
                          invoiceDetailType = dto.OrderType == OrderType.Return
                              ? InvoiceDetail.InvoiceDetailType.Return
                              : InvoiceDetail.InvoiceDetailType.Sale,
                          product = shipping,
                          qty = (dto.OrderType == OrderType.Return ? -1 : 1),
                          listPrice = Math.Abs(dto.ShippingChargeWithoutTax),
                          price = Math.Abs(dto.ShippingChargeWithoutTax) *
                                  (dto.OrderType == OrderType.Return ? -1 : 1),
                          widgetType = InvoiceDetail.WidgetType.Product,
                          taxable = shipping.Taxable,
                          Taxable2 = shipping.Taxable2
                      };
                      if (i.TaxCalculationMethod == TransactionTaxCalculationMethod.ExternalPos)
                      {
                          // Shipping tax is the difference between the charges with and without
                          // tax. For example, 5.95 − 5.00 gives 0.95, which is stored as −0.95 on
                          // a return.
                          shippingDetail.taxAmount = (dto.OrderType == OrderType.Return ? -1 : 1) *
                                                     (dto.ShippingChargeWithTax - dto.ShippingChargeWithoutTax);
                      }


                      if (dto.OrderType == OrderType.Return && ncRefInvoice != null)
                      {
                          // On a return, the shipping line references the first line for the
                          // shipping product on the credited invoice. When there is none, the
                          // reference is null.
                          var shippingRef = ncRefInvoice.details.FirstOrDefault(rid => rid.product.id == shipping.id);
                          shippingDetail.refInvoiceDetail = shippingRef;
                      }
                      i.details.Add(shippingDetail);

                      foreach (var dtoPayment in dto.Payments)
                      {
                          // Payments are matched by gid, and a payment not found is created.
                          var p = i.payments.FirstOrDefault(p => p.gid == dtoPayment.Gid);
                          if (p == null)
                          {
                              p = new InvoicePayment(uow) { Invoice = i, gid = dtoPayment.Gid };
                              i.payments.Add(p);
                          }

                          p.amount = dtoPayment.PaymentAmount;

                          // An unknown tender code rejects the whole order with false before any
                          // commit, so nothing from this order is saved.
                          var tenderType = uow.Query<TenderType>()
                              .FirstOrDefault(tt => tt.Code == dtoPayment.PaymentTypeCode);
                          if (tenderType == null)
                          {
                              job.Error(
                                  $"Invoice {i.invoiceNumber}: Unable to find a tendertype with code {dtoPayment.PaymentTypeCode}");
                              return false;
                          }

                          p.TenderType = tenderType;

                          p.type = InvoicePayment.InvoicePaymentType.payment;
                          // The payment method is cast directly from the tender type's system
                          // payment type. The other-payment type is matched where its description
                          // equals the tender's title, and stays null when none matches.
                          p.method = (InvoicePayment.InvoicePaymentMethodType)tenderType.SystemPaymentType;
                          p.otherType = uow.Query<OtherPaymentType>()
                              .FirstOrDefault(opt => opt.description == tenderType.Title);
                          p.amount = dtoPayment.PaymentAmount;
                          p.posted = true;
                          // This check is reached only when the order has at least one payment. An
                          // order with no payments and no date goes on to the later date check,
                          // which locks the invoice instead of rejecting the order.
                          if (!dto.OrderDate.HasValue)
                          {
                              job.Error("Order date is null");
                              return false;
                          }

                          p.postedDate = dto.OrderDate.Value.ToLocalTime();

                          p.NumInstallmentMonths = dto.PaymentInstallments;

                          if (dto.OrderType == OrderType.Return)
                          {
                              // Return payments are stored as negative amounts, whatever sign the
                              // site used.
                              p.amount = Math.Abs(dtoPayment.PaymentAmount) * -1;
                          }
                      }

                      // Totals must be recalculated after all lines and payments are set, because
                      // the comparisons below read i.total and i.balance.
                      i.CalculateTotals();
                      var importLocked = false;

                      var signAdjust = 1;

                      // The site total is replaced by the sum of its payments when the two differ.
                      // For example, payments of 60 and 40 with a stated total of 98 give a site
                      // total of 100.
                      var paymentsTotal = dto.Payments.Sum(p => p.PaymentAmount);
                      if (dto.Total != paymentsTotal)
                      {
                          job.Warn($"Dto total is {dto.Total} but payment Total = {paymentsTotal}.  Changing total to match since ecomsur sends this wrong.");
                          dto.Total = paymentsTotal;
                      }

                      if (i.TaxCalculationMethod == TransactionTaxCalculationMethod.ExternalPos)
                      {
                          var legacyTax = i.GetLegacyTaxCalculationResults();

                          // Each comparison subtracts magnitudes, so an error is logged only when
                          // the legacy tax is larger by more than 10. For example, legacy 120
                          // against current 105 logs an error, while legacy 100 against current
                          // 115 does not. These errors do not lock the invoice.
                          if (Math.Abs(legacyTax.TotalTax1) - Math.Abs(i.tax) > 10)
                          {
                              job.Error(
                                  $"Legacy tax calculation different from current by more than 10.  Legacy = {legacyTax.TotalTax1} Current = {i.tax}");
                          }

                          if (Math.Abs(legacyTax.TotalTax2) - Math.Abs(i.SecondaryTaxTotal) > 10)
                          {
                              job.Error(
                                  $"Legacy secondary tax calculation different from current by more than 10.  Legacy = {legacyTax.TotalTax2} Current = {i.SecondaryTaxTotal}");
                          }
                      }

                      if (i.invoiceType == Invoice.InvoiceType.Return)
                      {
                          signAdjust = -1;
                      }

                      // Only differences within ±0.05, and not zero, are rounded away. For
                      // example, local 100.03 against site 100.00 gives 0.03. Larger gaps are left
                      // for the lock check below.
                      var difference = Math.Abs(i.total) - Math.Abs(dto.Total);
                      if (difference >= -0.05M && difference <= 0.05M && difference != 0.0M)
                      {
                          job.Warn($"Invoice {i.invoiceNumber}: Total Does not match.  Will be adjusted. Charm = {i.total} Site = {dto.Total}");

                          // The rounding goes onto the qty-1 line with the largest secondary tax.
                          // For a difference of 0.03, that line gets a secondary tax adjustment of
                          // −0.03, and totals are recalculated.
                          var discrepancyDetail = i.details.Where(d => d.SecondaryTaxAmount != 0.0m && d.qty == 1).OrderByDescending(d => Math.Abs(d.SecondaryTaxAmount)).FirstOrDefault();
                          if (discrepancyDetail != null)
                          {
                              job.Warn(
                                  $"Pre-adjust detail {discrepancyDetail.product.styleNumber} price {discrepancyDetail.price} secondary tax {discrepancyDetail.SecondaryTaxAmount} sec tax total = {i.SecondaryTaxTotal} total = {i.total}");
                              discrepancyDetail.UnitSecondaryTaxAdjustment =
                                  difference * -1;
                              i.CalculateTotals();
                              job.Warn(
                                  $"Post-adjust detail {discrepancyDetail.product.styleNumber} price {discrepancyDetail.price} secondary tax {discrepancyDetail.SecondaryTaxAmount} sec tax total = {i.SecondaryTaxTotal} total = {i.total}");
                          }
                          else
                          {
                              //try to find it in the taxes
                              job.Warn("Could not adjust on secondary tax, trying regular tax");

                              // When no qty-1 line has secondary tax, the qty-1 line with the
                              // largest main tax takes the adjustment instead.
                              var taxDiscDetail = i.details.Where(d => d.taxAmount != 0.0m  && d.qty == 1).OrderByDescending(d => Math.Abs(d.taxAmount)).FirstOrDefault();
                              if (taxDiscDetail != null)
                              {
                                  job.Warn(
                                      $"Pre-adjust detail {taxDiscDetail.product.styleNumber} price {taxDiscDetail.price}  tax {taxDiscDetail.taxAmount} tax total = {i.tax} total = {i.total}");
                                  taxDiscDetail.UnitTaxAdjustment =
                                      difference * -1;
                                  i.CalculateTotals();
                                  job.Warn(
                                      $"Post-adjust detail {taxDiscDetail.product.styleNumber} price {taxDiscDetail.price} tax {taxDiscDetail.taxAmount} tax total = {i.tax} total = {i.total}");
                              }
                              else
                              {
                                  job.Warn($"Could not adjust on main tax, difference = {difference}, trying qty 2");
                                  // The qty-2 attempt is made only for a difference of exactly
                                  // ±0.02. The line gets half of it as a unit tax adjustment, so
                                  // 0.02 becomes −0.01.
                                  if (Math.Abs(difference) == 0.02m)
                                  {
                                      taxDiscDetail = i.details.Where(d => d.taxAmount != 0.0m && d.qty == 2)
                                          .OrderByDescending(d => Math.Abs(d.taxAmount)).FirstOrDefault();

                                      if (taxDiscDetail != null)
                                      {
                                          job.Warn("Attempting to adjust a qty of 2 item by 1");
                                          job.Warn(
                                              $"Pre-adjust detail {taxDiscDetail.product.styleNumber} price {taxDiscDetail.price}  tax {taxDiscDetail.taxAmount} tax total = {i.tax} total = {i.total}");
                                          taxDiscDetail.UnitTaxAdjustment = difference / 2 * -1;
                                          i.CalculateTotals();
                                          job.Warn(
                                              $"Post-adjust detail {taxDiscDetail.product.styleNumber} price {taxDiscDetail.price} tax {taxDiscDetail.taxAmount} tax total = {i.tax} total = {i.total}");
                                      }
                                      else
                                      {
                                          job.Warn("Nope, no item with qty == 2 and taxAmount != 0m");
                                      }
                                  }
                                  else
                                  {
                                      job.Warn("Nope.  no qty 2 found");
                                  }

                              }
                          }
                      }

                      // After any rounding, the totals must match exactly. A return's negative
                      // total is flipped by signAdjust, so −50 locally against 50 on the site
                      // counts as a match.
                      if (Math.Abs((i.total * signAdjust) - Math.Abs(dto.Total)) > 0.00m)
                      {
                          job.Error(
                              $"Invoice {i.invoiceNumber}: Total Does not match.  Will be flagged. Charm = {i.total} Site = {dto.Total}");
                          importLocked = true;
                      }

                      if (i.balance != 0.0m)
                      {
                          job.Error($"Invoice {i.invoiceNumber}: Balance is not $0.00. Will be flagged.");
                          importLocked = true;
                      }

                      // An order with no date is locked here. An order with payments and no date
                      // has already been rejected above.
                      if (!dto.OrderDate.HasValue)
                      {
                          job.Warn(
                              $"Invoice {i.invoiceNumber}: {dto.SiteOrderNumber} does not have a fulfilled date. Will Be Flagged");
                          importLocked = true;
                      }
                      if (_cultureInfo.CultureString == "es-AR")
                      {
                          if (!dto.Status.HasValue)
                          {
                              job.Error($"Invoice {i.invoiceNumber}: In argentina and has no status.");
                              importLocked = true;
                          }
                      }
                      // An Argentine order marked Fulfilled must carry a fiscal document date,
                      // because that date becomes the fulfilled date when the invoice is posted.
                      if (_cultureInfo.CultureString == "es-AR" && dto.Status == Status.Fulfilled && !dto.FiscalDocumentDate.HasValue)
                      {
                          job.Error($"Invoice {i.invoiceNumber}: In argentina and is fulfilled but has no fiscal document date.");
                          importLocked = true;
                      }

                      if (!importLocked)
                      {
                          i.importErrorLock = false;
                          // In Argentina, SalReceived only opens the invoice, and Fulfilled posts
                          // it with the fiscal document date. Any other status leaves it
                          // InProgress. In every other culture, an unlocked invoice is posted with
                          // the order date in local time.
                          if (_cultureInfo.CultureString == "es-AR" && dto.Status.HasValue)
                          {
                              switch (dto.Status)
                              {
                                  case Status.SalReceived:
                                      i.state = Invoice.InvoiceState.Open;
                                      break;
                                  case Status.Fulfilled:
                                      i.CheckAndPostInvoice();
                                      i.fulfilledDate = dto.FiscalDocumentDate.Value;
                                      i.hasShipped = true;
                                      break;
                              }
                          }
                          else if (_cultureInfo.CultureString != "es-AR")
                          {
                              
                              i.CheckAndPostInvoice();
                              i.fulfilledDate = dto.OrderDate.Value.ToLocalTime();
                              i.hasShipped = true;
                          }
                      }
                      else
                      {
                          // A locked invoice is flagged and not posted by this run. Later, the
                          // site is told the order is Erroring.
                          i.importErrorLock = true;
                      }

                      // Job messages raised while this invoice was processed are copied into its
                      // own log. Errors and warnings keep their level, and every other message
                      // type becomes info.
                      foreach (var e in job.InvoiceErrors)
                      {
                          var logEntType = InvoiceLog.LogEntryType.letInfo;
                          if (e.Type == ApiJobDetailType.Error)
                          {
                              logEntType = InvoiceLog.LogEntryType.letError;
                          }

                          if (e.Type == ApiJobDetailType.Warning)
                          {
                              logEntType = InvoiceLog.LogEntryType.letWarning;
                          }

                          i.AddLogMessage(logEntType, e.Message);
                      }

                      // The invoice is committed before the lookup code is generated, and that
                      // code is saved by a second commit. Both commits come before the fiscal
                      // document and receipt are sent, so any failure in those steps leaves the
                      // invoice saved.
                      try
                      {
                          uow.CommitChanges();


                          var importCode = _settingsCoordinator.system[SettingKeys.skSystemInternationalStoreId];
                          i.GenerateInvoiceLookupCodeIfNeeded(importCode);

                          uow.CommitChanges();
                          if (!i.importErrorLock)
                          {
                              // A false result from either step throws into the general handler
                              // below, which reports the order to the site as Erroring even though
                              // the invoice is already saved.
                              if (!await GenerateAndSendFiscalDoc(i.gid))
                              {
                                  throw new Exception("Fiscaldoc Gen returns false");
                              }

                              if (!await GenerateAndSendReceipt(i.gid))
                              {
                                  throw new Exception("Receipt send fails");
                              }

                              // An order the store sent with no gid is named by the gid its
                              // invoice was given.
                              await _client.UpdateOrderStatus(new CharmOrderStatusUpdateDto()
                              {
                                  SiteOrderGid = dto.Gid ?? i.gid,
                                  SiteOrderNumber = dto.SiteOrderNumber,
                                  Message = "Processing Completed",
                                  Status = CharmOrderStatus.Fulfilled
                              });
                          }
                          else
                          {
                              // A locked invoice is saved but reported to the site as Erroring,
                              // and no fiscal document or receipt is sent.
                              await _client.UpdateOrderStatus(new CharmOrderStatusUpdateDto()
                              {
                                  SiteOrderGid = dto.Gid ?? i.gid,
                                  SiteOrderNumber = dto.SiteOrderNumber,
                                  Message = "Has Errors in Charm (importLocked)",
                                  Status = CharmOrderStatus.Erroring
                              });
                          }

                          retVal = true;
                      }
                      catch (ValidationFailedException ex)
                      {
                          // On a validation failure, each validation message is written to the job
                          // and false is returned. No status update is sent to the site in this
                          // case.
                          job.Error($"Validation Failed, unable to save");
                          foreach (var validationError in ex.validationErrors)
                          {
                              job.Error($" - {validationError.message}");
                          }

                          retVal = false;
                      }
                      catch (Exception ex)
                      {
                          // The exception message is sent to the site along with the Erroring
                          // status. If that update itself throws, the exception goes to the outer
                          // handler, which logs it.
                          job.Error("Unexpected Exception " + ex.Message);

                          await _client.UpdateOrderStatus(new CharmOrderStatusUpdateDto()
                          {
                              SiteOrderGid = dto.Gid ?? i.gid,
                              SiteOrderNumber = dto.SiteOrderNumber,
                              Message = "Has Errors in Charm " + ex.Message,
                              Status = CharmOrderStatus.Erroring
                          });

                          retVal = false;
                      }
                  }
                  catch (Exception ex)
                  {
                      // Catches failures from everything before the save, including the rejections
                      // thrown above. No status update is sent to the site for these.
                      job.Error("Unexpected Exception " + ex.Message);
                      retVal = false;
                  }
                  finally
                  {
                      // Runs on every exit, including the early returns, so the job's per-invoice
                      // bracket is always closed.
                      job.EndInvoiceProcessing();
                  }
              }
              return retVal;
          }

          /// <summary>
          /// Looks up the invoice whose number equals OrderNumber. First throws when no invoice has
          /// that number. The unit of work is used only to find the gid, because
          /// GenerateAndSendReceipt opens its own.
          /// </summary>
          public async Task<bool> ResendReceipt()
          {
              using (var uow = _appSession.BeginUnitOfWork())
              {
                  var ticketGid = uow.Query<Invoice>().Where(i => i.invoiceNumber == OrderNumber).Select(i => i.gid).First();
                  return await GenerateAndSendReceipt(ticketGid);
              }
          }
          /// <summary>
          /// When the receipt setting is off, this returns true and does nothing. Otherwise it
          /// needs a posted fiscal document for the invoice, and returns false without sending when
          /// none exists.
          /// </summary>
          public async Task<bool> GenerateAndSendReceipt(Guid invoiceGid)
          {
              if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiGenerateReceipt, defaultValue:false))
              {
                  using (var nuow = _appSession.BeginUnitOfWork())
                  {

                      var fdoc = nuow.Query<CharmInvoiceFiscalDocument>()
                          .FirstOrDefault(fiscal => fiscal.InvoiceGid == invoiceGid && fiscal.IsPosted);
                      if (fdoc == null)
                      {
                          _logger.Info("Can't find fiscal doc for this invoice");
                          return false;
                      }
                      // The PDF is generated only once and stored on the fiscal document. Later
                      // sends reuse the stored bytes.
                      if (fdoc.ReceiptPdf == null || fdoc.ReceiptPdf.Length == 0)
                      {
                          _logger.Info("Generating Receipt");
                          var report = _receiptPrintingService.GetReceiptXtraReport(
                              fdoc.Invoice.id, ReceiptTypeToPrint.Regular);
                          // The receipt report is exported as PDF/A-2b into memory, and the
                          // resulting bytes are kept on the fiscal document.
                          var options = new PdfExportOptions { PdfACompatibility = DevExpress.XtraPrinting.PdfACompatibility.PdfA2b };

                          using (MemoryStream stream = new MemoryStream())
                          {
                              report.ExportToPdf(stream, options);
                              fdoc.ReceiptPdf = stream.ToArray();
                          }
                          // The generated PDF is committed before the post, so it is kept even if
                          // the site rejects the receipt.
                          nuow.CommitChanges();
                      }

                      _logger.Info("Sending receipt");
                      var receiptDocumentDto = new CharmReceiptDto()
                      {
                          SiteOrderGid = invoiceGid,
                          ReceiptPdf = fdoc.ReceiptPdf,
                          SiteOrderNumber = fdoc.Invoice.invoiceNumber,
                      };

                      // The site's answer is written to the invoice log and committed, and its
                      // Succeeded flag becomes the return value.
                      var response = await _client.PostCharmReceipt(receiptDocumentDto);
                      fdoc.Invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"Post Receipt succeeded = {response.Succeeded} / message = {response.Message}");
                      _logger.Info($"Post Receipt succeeded = {response.Succeeded} / message = {response.Message}");
                      nuow.CommitChanges();
                      return response.Succeeded;
                  }
              }
              return true;
          }

          /// <summary>
          /// When the fiscal document setting is off, this returns true and does nothing. An
          /// invoice without a fiscal document has one generated first, and an invoice that already
          /// has one skips straight to sending. The result is true only when generation and the
          /// site post both succeed.
          /// </summary>
          public async Task<bool> GenerateAndSendFiscalDoc(Guid invoiceGid)
          {
              if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiGenerateFiscalDoc, defaultValue:false))
              {
                  using (var nuow = _appSession.BeginUnitOfWork())
                  {

                      var success = false;
                      if (!nuow.Query<Invoice>()
                              .Any(i => i.gid == invoiceGid && i.FiscalDocumentGenerated))
                      {
                          var parameters = new FiscalDocumentGenerationRequestParameters()
                          {
                              InvoiceGid = invoiceGid,
                              IsManual = false
                          };
                          var status = new FiscalDocumentGenerationStatus() { StatusText = "" };

                          var generationMessage = "unknown";
                          // Exceptions from generation are turned into a failed result with the
                          // exception message, so the outcome is still written to the invoice log.
                          try
                          {
                              var results =
                                  _fiscalDocumentGeneratingService.GenerateFiscalDocumentForInvoice(parameters,
                                      status);
                              success = results.DocumentGenerated;
                              generationMessage = results.ErrorMessage;
                          }
                          catch (Exception ex)
                          {
                              success = false;
                              generationMessage = $"Unexpected exception " + ex.Message;
                          }

                          var invoice = nuow.Query<Invoice>().FirstOrDefault(i => i.gid == invoiceGid);
                          invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"Fiscal Gen Suceeded = {success}");
                          invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"Fiscal Gen Message = " + generationMessage);
                          _logger.Info($"Fiscal Gen Suceeded = {success} / Fiscal Gen Message = {generationMessage} ");
                          nuow.CommitChanges();
                      }
                      else
                      {
                          _logger.Info("Fiscal doc already exists for this ticket. just resending to charmsyscloud");
                          success = true;
                      }

                      if (success)
                      {
                          // Unlike the receipt path, the fiscal document is looked up by invoice
                          // gid alone, with no check that it is posted. When the document has no
                          // fiscal number, the invoice's FiscalDocumentNumber is sent instead.
                          var fdoc =
                              nuow.Query<CharmInvoiceFiscalDocument>().FirstOrDefault(fd =>
                                  fd.Invoice.gid == invoiceGid);
                          var fiscalDocumentDto = new CharmFiscalDocumentDto()
                          {
                              FiscalDocumentDate = fdoc.DateGenerated,
                              FiscalDocumentNumber = fdoc.FiscalNumber ?? fdoc.Invoice.FiscalDocumentNumber,
                              FiscalDocumentPdf = fdoc.Pdf,
                              FiscalDocumentXml = fdoc.Xml,
                              SiteOrderGid = invoiceGid,
                              SiteOrderNumber = fdoc.Invoice.invoiceNumber
                          };
                          success = (await _client.PostCharmFiscalDocument(fiscalDocumentDto)).Succeeded;
                          nuow.CommitChanges();
                      }

                      return success;
                  }
              }
              return true;
          }

      }
  }
