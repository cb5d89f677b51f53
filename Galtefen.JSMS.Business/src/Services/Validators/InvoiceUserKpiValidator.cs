/*
 * Recomputes user KPI entries on every invoice in ascending id order, in batches of 1000, and
 * records progress in a ValidatorCheckpoint row. An unfinished checkpoint is resumed; otherwise a
 * new run starts unless one completed within the last 8 hours, which force overrides. Each batch
 * waits while KPI replication from the cloud is pending, unless ignoreReplication is set. The
 * checkpoint lives in the outer session and is committed after every batch, so an interrupted run
 * continues from the last committed invoice id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Replication.v3;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Validators
{
    public class InvoiceUserKpiValidator
    {
        private readonly IAppSession _appSession;
        private Logger _logger = LogManager.GetCurrentClassLogger();

        public InvoiceUserKpiValidator(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public async Task RunValidation(bool force = false, bool ignoreReplication = false)
        {
            using (var session = _appSession.BeginUnitOfWork())
            {
                // An open checkpoint is one with no completion time; it is resumed from its
                // CurrentSequence.
                var validationCheckpoint = session.Query<ValidatorCheckpoint>().FirstOrDefault(vc => vc.Validator == "InvoiceUserKpiValidator" && vc.TimeCompleted == null);


                if (validationCheckpoint == null)
                {
                    _logger.Info("Nothing to resume, let's see if we should start a new one");
                    // Null when no run has ever completed, which always allows a new run.
                    var lastRun = session.Query<ValidatorCheckpoint>().Where(vc => vc.Validator == "InvoiceUserKpiValidator").Max(vc => vc.TimeCompleted);
                    if (!force && lastRun != null)
                    {
                        var since = DateTime.Now - lastRun;
                        var window = TimeSpan.FromHours(8);
                        // For example, a run completed at 09:00 checked at 15:00 gives 6 hours, so
                        // nothing happens until 17:00.
                        if (since < window)
                        {
                            _logger.Info("Last run was within 8 hours, so not doing anything");
                            return;
                        }
                    }

                    _logger.Info("Starting new run");
                    validationCheckpoint = new ValidatorCheckpoint(session)
                    {
                        Validator = "InvoiceUserKpiValidator", TimeStarted = DateTime.Now, CurrentSequence = 0
                    };
                }

                while (true)
                {
                    using (var innerUow = _appSession.BeginUnitOfWork())
                    {
                        // A null maximum, meaning no such status rows, is treated as 0.
                        var maxCloudSequence = Convert.ToInt32(await innerUow.ExecuteScalarAsync("select max(seq) from RepV3EntityStatus where entityType = 83") ?? 0);
                        var localCloudSequence = session.Query<RepV3CloudStatus>().Where(r => r.Id == 1).Select(r => r.CloudSequence).FirstOrDefault();
                        // While the cloud holds a higher sequence than the local copy, this
                        // re-checks every second without limit.
                        if (maxCloudSequence > localCloudSequence)
                        {
                            _logger.Info("Looks like there are kpi pending to replicate so wait a few seconds");
                            if (!ignoreReplication)
                            {
                                await Task.Delay(1000);
                                continue;
                            }

                            _logger.Info("Just kidding, we're ignoring replication.");
                        }


                        _logger.Info($"Pulling 1000 invoices with id > {validationCheckpoint.CurrentSequence}");

                        // Keyset paging: with CurrentSequence 5000 this reads up to 1000 invoices
                        // with ids from 5001 upward.
                        var invoices = innerUow.Query<Invoice>().Where(i =>
                                i.id > validationCheckpoint.CurrentSequence)
                            .OrderBy(i => i.id).Take(1000).ToList();

                        if (!invoices.Any())
                        {
                            break;
                        }
                        
                        _logger.Info("Prefetching");
                        // Loads the details, their commission and the existing KPI entries for the
                        // whole batch in one go before UpdateUserKpi uses them.
                        innerUow.PreFetch(invoices, nameof(Invoice.details), $"{nameof(Invoice.details)}.{nameof(InvoiceDetail.commission)}", nameof(Invoice.UserKpiEntries));

                        _logger.Info("Validating");

                        foreach (var invoice in invoices)
                        {
                            var results = invoice.UpdateUserKpi();
                            validationCheckpoint.AppendValidationResults(results);
                            // Because invoices are ordered by id, the checkpoint ends each batch
                            // at the batch's highest id.
                            validationCheckpoint.CurrentSequence = invoice.id;
                        }

                        _logger.Info("Committing Changes");
                        // Invoice changes are committed before the checkpoint advances, so if the
                        // checkpoint commit fails, the batch is validated again on resume.
                        innerUow.CommitChanges();
                        session.CommitChanges();
                    }
                }



                _logger.Info("We're done!");
                // Reached only when a batch comes back empty, which marks the checkpoint complete
                // and starts the 8-hour window.
                validationCheckpoint.TimeCompleted = DateTime.Now;
                session.CommitChanges();
            }
        }
    }
}
