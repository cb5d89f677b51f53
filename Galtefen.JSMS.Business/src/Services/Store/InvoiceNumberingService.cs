/*
 * Gives an invoice its number, either a temporary one or a final one. Under a process-wide lock,
 * SetNumberForInvoiceIfNeeded loads the invoice in its own UnitOfWork, stops if no number is
 * needed, and fills in a lookup code when one is missing. It then sets either a temporary number
 * built from the id or a final number. A final number comes from the numbering row picked by
 * GetNumberRowFor, or from a date-and-id default when no row has numbering turned on. The row's
 * counter is moved on and flushed in that same UnitOfWork, and everything is committed once at the
 * end.
 */
using System;
using System.Linq;
using NLog;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.Store
{
	public class InvoiceNumberingService
	{
		private IAppSession _appSession;
		/// <summary>
		/// The lock is static, so every instance in this process shares it and assignments run one
		/// at a time.
		/// </summary>
		private static object _lock = new object();
		private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

		public InvoiceNumberingService(IAppSession appAppSession)
		{
			_appSession = appAppSession;
		}

		public bool SetNumberForInvoiceIfNeeded(Invoice invoice)
		{
			return SetNumberForInvoiceIfNeeded(invoice.id);
		}

		public bool SetNumberForInvoiceIfNeeded(int invoiceId)
		{
			// The load, counter bump and commit all stay inside the lock, so two calls in this
			// process cannot take the same counter value.
			lock (_lock)
			{
				_logger.Info(string.Format("Checking invoiceId {0}", invoiceId));

				using UnitOfWork unitOfWork = new UnitOfWork(_appSession.dataLayer);

				Invoice invoiceToProcess = unitOfWork.Query<Invoice>().FirstOrDefault(i => i.id == invoiceId);

				if (invoiceToProcess == null)
				{
					_logger.Warn(string.Format("No Invoice found with id {0}", invoiceId));
					// A missing invoice throws instead of returning false, so false only ever
					// means that no number was needed.
					throw new InvalidOperationException("No invoice found with that id");
				}

				_logger.Info("Processing Invoice number " + invoiceToProcess.invoiceNumber);

				if (!invoiceToProcess.NeedsNumberAssigment())
				{
					_logger.Info("returns false for needs assignment");
					return false;
				}

				AppSession appSession = _appSession as AppSession;
				// The lookup code is only generated when the session is a concrete AppSession,
				// because the store code comes from its settings.
				if (appSession != null && invoiceToProcess.InvoiceLookupCode == null)
				{
					string iternationalStoreCode = appSession.settings.system[Constants.SettingKeys.skSystemInternationalStoreId];
					invoiceToProcess.GenerateInvoiceLookupCodeIfNeeded(iternationalStoreCode);
				}

				if (!invoiceToProcess.ShouldHaveFinalNumber())
				{
					// Id 42 gives "T00000042". FinalNumberAssigned is left unchanged in this
					// branch.
					invoiceToProcess.invoiceNumber = $"T{invoiceToProcess.id:D8}";
					invoiceToProcess.tempNumber = invoiceToProcess.invoiceNumber;

					_logger.Info("Assigning a temporary number - " + invoiceToProcess.tempNumber);
				}
				else
				{
					InvoiceNumber numberRow = GetNumberRowFor(unitOfWork, invoiceToProcess.Class, invoiceToProcess.invoiceType);


					// With no matching row, or with numbering turned off on the row, the number is
					// built from the source, the date and the id.
					if (numberRow == null || !numberRow.UseNumbering)
					{
						invoiceToProcess.invoiceNumber = DefaultInvoiceNumber(invoiceToProcess);
					}
					else
					{
						InvoiceNumberDetails number = GetInvoiceNumberToNextInvoiceNumberFromRow(numberRow);
						invoiceToProcess.invoiceNumber = number.CompleteNumber;
						// The stored parts drop separators at the join. Prefix "INV-" is saved as
						// "INV", while invoiceNumber keeps "INV-000042".
						invoiceToProcess.InvoiceNumberPrefix = number.Prefix?.TrimEnd(new char[2] { '-', ':' });
						invoiceToProcess.InvoiceNumberBase = number.Base;
						invoiceToProcess.InvoiceNumberSuffix = number.Suffix?.TrimStart(new char[2] { '-', ':' });
					}
					invoiceToProcess.FinalNumberAssigned = true;
					_logger.Info("Assigning a real number " + invoiceToProcess.invoiceNumber);
				}

				unitOfWork.CommitChanges();
				return true;
			}
		}

		/// <summary>
		/// Picks the lowest-id row at each step. With a class given, it tries that class and type,
		/// then that class with no type. With no class given, it tries the type, then a row with no
		/// type.
		/// </summary>
		public static InvoiceNumber GetNumberRowFor(Session session, InvoiceClass invoiceClass, Invoice.InvoiceType invoiceType)
		{
			InvoiceNumber numberRow = null;

			if (invoiceClass != null)
			{
				numberRow = session.Query<InvoiceNumber>().OrderBy(nr => nr.id).FirstOrDefault(nr => nr.InvoiceClass.id == invoiceClass.id && (int?)nr.InvoiceType == (int?)invoiceType);
			}

			if (invoiceClass != null && numberRow == null)
			{
				numberRow = session.Query<InvoiceNumber>().OrderBy(nr => nr.id).FirstOrDefault(nr => nr.InvoiceClass.id == invoiceClass.id && nr.InvoiceType == null);
			}

			if (numberRow == null)
			{
				numberRow = session.Query<InvoiceNumber>().OrderBy(nr => nr.id).FirstOrDefault(nr => (int?)nr.InvoiceType == (int?)invoiceType && invoiceClass == null);
			}

			if (numberRow == null)
			{
				numberRow = session.Query<InvoiceNumber>().OrderBy(nr => nr.id).FirstOrDefault(nr => nr.InvoiceType == null && invoiceClass == null);
			}

			return numberRow;
		}

		/// <summary>
		/// Matches the whole composed number against existing invoices in the given session.
		/// </summary>
		public bool IsInvoiceNumberTaken(string number, Session sess)
		{
			return sess.Query<Invoice>().Any(i => i.invoiceNumber == number);
		}

		/// <summary>
		/// Takes the row's next counter value and formats it, repeating until the result is not
		/// already used by an invoice. Lock conflicts and taken numbers share one tries counter, so
		/// the method throws once 101 attempts have failed.
		/// </summary>
		public InvoiceNumberDetails GetInvoiceNumberToNextInvoiceNumberFromRow(InvoiceNumber numberRow)
		{
			// LeadingZero 6 gives "D6", which pads 42 to "000042".
			string format = string.Format("D{0}", numberRow.LeadingZero);
			InvoiceNumberDetails nextNumber = null;
			int tries = 0;
			do
			{
				int numToUse = 0;
				while (true)
				{
					try
					{
						if (tries > 100)
						{
							throw new Exception("tried 100 times to get an invoice number");
						}

						tries++;
						//get a fresh version of the numbering row since we will work on it
						numberRow.Reload();

						// Post-increment: numToUse keeps the old value and the row moves on by
						// one.
						numToUse = numberRow.NextNumberToUse++;
						// A MaxNumber of zero or less means there is no limit. The throw happens
						// before the flush, so the bumped counter is not flushed here.
						if (numberRow.MaxNumber > 0 && numToUse > numberRow.MaxNumber)
						{
							throw new ConfigurationNeededException(-102525, "Max invoice number exceeded.", "Cannot exceed the max invoice number. Please change max invoice number contraints or re-seed invoice numbering in system settings configurations.");
						}

						var sess = numberRow.Session;

						// Flushing writes the counter bump. A LockingException at this point sends
						// the loop back to reload the row and try again.
						sess.FlushChanges();
					}
					catch (LockingException)
					{
						continue;
					}
					break;
				}

				// Prefix "INV-", counter 42 and format "D6" give "INV-000042".
				nextNumber = new InvoiceNumberDetails()
				{
					Prefix = numberRow.Prefix,
					Suffix = numberRow.Suffix,
					Base = numToUse.ToString(format)
				};
			} while (IsInvoiceNumberTaken(nextNumber.CompleteNumber, numberRow.Session));

			return nextNumber;
		}

		public string DefaultInvoiceNumber(Invoice invoice)
		{
			// A store invoice with id 123 gives "S", then the four-digit year, two-digit month and
			// two-digit day, then "000123".
			string invoiceNumber = string.Format("{0}{1}{2}{3}{4}", InvoiceSourceCode(invoice), DateTime.Now.Year.ToString("D4"), DateTime.Now.Month.ToString("D2"), DateTime.Now.Day.ToString("D2"), invoice.id.ToString("D6"));

			return invoiceNumber;
		}

		public string InvoiceSourceCode(Invoice invoice)
		{
			// Any source not listed maps to "U".
			switch (invoice.source)
			{
				case Invoice.InvoiceSource.Store:
					return "S";
				case Invoice.InvoiceSource.Web:
					return "W";
				case Invoice.InvoiceSource.Conversion:
					return "C";
				case Invoice.InvoiceSource.iPhone:
					return "I";
				default:
					return "U";
			}
		}
	}
}
