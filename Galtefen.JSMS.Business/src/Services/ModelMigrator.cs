/*
 * Applies one-off data upgrades to the database, each inside a unit of work from the application
 * session. UpgradeModels creates tender types and then runs the admin user cleanup, the latter
 * optionally on a new thread; the inventory upgrades are separate public calls. Tender type
 * creation builds a tree of payment types and then uses raw SQL to repoint existing invoice
 * payments into it. The other methods load matching rows and upgrade or delete them, committing
 * row by row.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using static Galtefen.Charm.Objects.Invoices.InvoicePayment;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Analytics;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services
{
    /// <summary>
    /// Class to provide various functions to upgrade the database. This should be called once at program start.
    /// calling any of these functions will make changes to the database, and should not call ReleaseXPOSession
    /// without calling .save() on those models.
    /// </summary>
    public class ModelMigrator
    {
        private IAppSession _appSession;

        private static Logger _logger = LogManager.GetCurrentClassLogger();
        public ModelMigrator(IAppSession appSession)
        {
            _appSession = appSession;
        }

        /// <summary>
        /// With foregroundOnly false the cleanup runs on a new thread and this method returns
        /// without waiting for it; tender types are always created synchronously first.
        /// </summary>
        public void UpgradeModels(bool foregroundOnly = true)
        {
            CreateTenderTypesIfNeeded();

            if (foregroundOnly)
            {
                DeleteExtraAdminUsers();
            } else
            {
                var thread = new System.Threading.Thread(DeleteExtraAdminUsers);
                thread.Start();
            }
        }

        public void CreateTenderTypesIfNeeded()
        {
            // migrate old payment data and create initial tender types for new locations...
            using (var unit = _appSession.BeginUnitOfWork())
            {
                
                // Any existing tender type means this migration already ran; returning here also
                // skips the feature report at the end of the method.
                if (unit.Query<TenderType>().Any())
                    return;

                _logger.Info("Creating Tender Types");

                TenderType newType = null;

                // newType and newPayment refer to the same new row each time; card children are
                // attached through newType.Children.
                var newPayment = newType = new TenderType(unit);
                newPayment.Active = true;
                newPayment.SystemPaymentType = InvoicePaymentMethodType.Cash;
                newPayment.Title = "Cash";

                newPayment = newType = new TenderType(unit);
                newPayment.Active = true;
                newPayment.SystemPaymentType = InvoicePaymentMethodType.Check;
                newPayment.Title = "Check";

                newPayment = newType = new TenderType(unit);
                newPayment.Active = true;
                newPayment.SystemPaymentType = InvoicePaymentMethodType.ExternalVoucher;
                newPayment.Title = "External Voucher";

                newPayment = newType = new TenderType(unit);
                newPayment.Active = true;
                newPayment.SystemPaymentType = InvoicePaymentMethodType.GiftCertificate;
                newPayment.Title = "Gift Certificate";

                newPayment = newType = new TenderType(unit);
                newPayment.Active = true;
                newPayment.SystemPaymentType = InvoicePaymentMethodType.StoreCredit;
                newPayment.Title = "Store Credit";

                newPayment = newType = new TenderType(unit);
                newPayment.Active = true;
                newPayment.SystemPaymentType = InvoicePaymentMethodType.Debit;
                newPayment.Title = "Debit";
                // Debit gets three card children and Credit below gets seven; the SQL joins on the
                // card types of these children to move card payments from the parent type to a
                // child.
                newType.Children.Add(new TenderType(unit) { Active = true, CardType = Galtefen.Charm.Objects.Global.CreditCardType.MasterCard, Title = "MasterCard" });
                newType.Children.Add(new TenderType(unit) { Active = true, CardType = Galtefen.Charm.Objects.Global.CreditCardType.Visa, Title = "Visa" });
                newType.Children.Add(new TenderType(unit) { Active = true, Title = "Unknown/Other", CardType = Galtefen.Charm.Objects.Global.CreditCardType.Unknown });

                newPayment = newType = new TenderType(unit);
                newPayment.Active = true;
                newPayment.SystemPaymentType = InvoicePaymentMethodType.Credit;
                newPayment.Title = "Credit";
                newType.Children.Add(new TenderType(unit) { Active = true, CardType = Galtefen.Charm.Objects.Global.CreditCardType.MasterCard, Title = "MasterCard" });
                newType.Children.Add(new TenderType(unit) { Active = true, CardType = Galtefen.Charm.Objects.Global.CreditCardType.Visa, Title = "Visa" });
                newType.Children.Add(new TenderType(unit) { Active = true, CardType = Galtefen.Charm.Objects.Global.CreditCardType.Amex, Title = "Amex" });
                newType.Children.Add(new TenderType(unit) { Active = true, CardType = Galtefen.Charm.Objects.Global.CreditCardType.Clave, Title = "Clave" });
                newType.Children.Add(new TenderType(unit) { Active = true, CardType = Galtefen.Charm.Objects.Global.CreditCardType.Discover, Title = "Discover" });
                newType.Children.Add(new TenderType(unit) { Active = true, CardType = Galtefen.Charm.Objects.Global.CreditCardType.DinersClub, Title = "DinersClub" });
                newType.Children.Add(new TenderType(unit) { Active = true, CardType = Galtefen.Charm.Objects.Global.CreditCardType.Unknown, Title = "Unknown/Other" });

                newPayment = newType = new TenderType(unit);
                newPayment.Active = true;                    
                newPayment.SystemPaymentType = InvoicePaymentMethodType.Other;
                newPayment.Title = "Other";

                // Creates one child under Other for each existing legacy other payment type,
                // copying its description as the title and marking it active unless it is expired;
                // the SQL later matches payments to these children by that title.
                var existingOtherTypes = unit.Query<OtherPaymentType>();
                foreach (var type in existingOtherTypes)
                {
                    newPayment.Children.Add(new TenderType(unit) { Active = !type.expired, Title = type.description, Parent = newPayment});
                }
                
                // Committed before the SQL runs so the new rows and their ids exist in the
                // database for the joins.
                unit.CommitChanges();

                // The count is used only for the log line.
                var count = unit.Query<InvoicePayment>().Count();

                _logger.Info($"Migrating {count} Invoice Payments...");

                // The script first points each payment at the type whose system payment type
                // equals the payment's method. For card methods it then overwrites that with the
                // child, under the matching parent, whose card type equals the payment's card
                // type. For other payments it uses the child whose title equals the legacy type's
                // description. Payments with no matching child keep what the first update gave
                // them.
                unit.ExecuteNonQuery(
                    @"
-- set tenderTypes...
UPDATE InvoicePayment
SET	tenderTypeId = tendertype.id
from invoicePayment
join tendertype on invoicePayment.method = tenderType.systemPaymentType
 
-- move debit to the card type they belong to..
DECLARE @debitTypeId INT
DECLARE @debitUnknownCardId INT

SELECT @debitTypeId = id from TenderType where systemPaymentType = 3
SELECT @debitUnknownCardId = id from TenderType where parentId = @debitTypeId and Cardtype = 0


UPDATE invoicePayment
Set tenderTypeId = TenderType.id
FROM InvoicePayment
JOIN TenderType on TenderType.cardType = invoicePayment.creditCardType and TenderType.parentId = @debitTypeId
where InvoicePayment.Method = 3 -- debit (Credit = 4)
 
-- move credit to the card type they belong to..
DECLARE @creditTypeId INT
DECLARE @creditUnknownCardId INT

SELECT @creditTypeId = id from TenderType where systemPaymentType = 4
SELECT @creditUnknownCardId = id from TenderType where parentId = @creditTypeId and Cardtype = 0


UPDATE invoicePayment
Set tenderTypeId = TenderType.id
FROM InvoicePayment
JOIN TenderType on TenderType.cardType = invoicePayment.creditCardType and TenderType.parentId = @creditTypeId
WHERE InvoicePayment.Method = 4 -- debit (Credit = 4)

-- move others to the card type they belong to...
DECLARE @otherTypeId int
SELECT @otherTypeId = id from TenderType where systemPaymentType = 6

UPDATE invoicePayment
Set tenderTypeId = TenderType.id
FROM InvoicePayment
JOIN OtherPaymentType opt on opt.id = InvoicePayment.otherType
JOIN TenderType on TenderType.title = opt.description and TenderType.parentId = @otherTypeId
WHERE InvoicePayment.Method = 6
");
            }

            // Reached only when the tender types were created in this call.
            ExceptionReporter.ReportFeature("business.modelmigrator.tendertypes.1");
        }

        public void UpgradeProductInventoryAdjustments()
        {
            using (var unit = _appSession.BeginUnitOfWork())
            {
                _logger.Info("Checking ADjustments");

                // Selects rows with no model version or any version other than 4; the query is
                // evaluated once for Any and again for the loop.
                var adjustments = unit.Query<ProductInventoryAdjustment>()
                    .Where(ad => ad.ModelVersion == null || ad.ModelVersion != 4);
                if (adjustments.Any())
                {
                    _logger.Info("Upgrading inventory adjustments");
                    foreach (var adjustment in adjustments)
                    {
                        adjustment.UpgradeModelVersion();
                        // Commits after every adjustment, so adjustments upgraded before a failure
                        // stay saved.
                        unit.CommitChanges();
                    }
                }
            }
        }

        public void UpgradeInventoryTasks()
        {
            using (var unit = _appSession.BeginUnitOfWork())
            {
                _logger.Info("Checking InventoryTasks");
                // Only ids are read here; each task is then reloaded, upgraded and committed in
                // its own short unit of work, so the outer unit never holds the changed objects.
                var tasks = unit.Query<InventoryTask>()
                    .Where(ad => ad.ModelVersion == null || ad.ModelVersion != 2)
                    .Select(t => t.id);
                if (tasks.Any())
                {
                    _logger.Info("Upgrading inventory tasks");
                    foreach (var taskId in tasks)
                    {
                        using (var munit = _appSession.BeginUnitOfWork())
                        {
                            var task = munit.Query<InventoryTask>().FirstOrDefault(t => t.id == taskId);
                            // A task no longer found by its id is skipped; continue still disposes
                            // munit because it leaves the using block.
                            if (task == null) continue;
                            task.UpgradeModelVersion();
                            munit.CommitChanges();
                            _logger.Trace($"Upgraded task #{taskId}");
                        }
                    }
                }
            }
        }

        public void DeleteExtraAdminUsers()
        {
            using (var unit = _appSession.BeginUnitOfWork())
            {
                _logger.Trace("DeleteExtraAdminUser()");
                // Matches users named admin that also meet the password and name conditions and
                // have an id above 6. ToList fixes the set before any deletion, so the loop does
                // not re-query while rows are removed.
                var users =
                    unit.Query<User>()
                        .Where(u => u.UserName == "admin" && u.Password == "" && u.Name == null && u.id > 6)
                        .ToList();
                if (users.Count() == 0) return;
                _logger.Info($"{users.Count()} Admin Users to Remove");
                foreach (var user in users)
                {
                    _logger.Info($"Deleting Id {user.id}");
                    user.Delete();
                    // Each deletion is committed on its own, so users deleted before a failure
                    // stay deleted.
                    unit.CommitChanges();
                }
            }
        }
    }
}
