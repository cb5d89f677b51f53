/*
 * Manages gift certificates against an XPO session: it finds cards by serial number or id, creates
 * new zero-balance cards, and posts balance changes as sales, voids, payments and credits, each
 * with a GiftCertificateLog entry. Most lookups first build a fresh GiftCardData over the
 * inherited xpoSession. Several methods keep the found or created card in the giftCertificate
 * property. SaveChanges, commitChangesAndReload, existingGiftCertificate and ArchiveGiftCard then
 * act on that card, so one must be loaded or created before they are called. The auto-create flag
 * is read from a system setting only by the single-argument constructor.
 */
namespace Galtefen.JSMS.Business
{
    using DevExpress.Xpo;
    using Galtefen.JSMS.Business.Constants;
    using Galtefen.JSMS.Business.Data;
    using Galtefen.JSMS.Business.Model;
    using Galtefen.JSMS.Business.Services.Framework.Services.Base;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using System;
    using System.Linq;


    public class GiftCardManager : Manager
    {
        /// <summary>
        /// Each method that uses this first replaces it with a new GiftCardData over xpoSession, so
        /// no query state carries over between calls.
        /// </summary>
        private GiftCardData _data;
        private AppSession _appSession;
        /// <summary>
        /// Stays false unless the gift-card auto-create system setting parses as a boolean true.
        /// </summary>
        private bool _autoCreate;

        public GiftCertificateLog currentLogRecord { get; set; }

        /// <summary>
        /// The card the manager works on. LoadGiftCardBySerial, LoadGiftCardById, createNew,
        /// getGiftCardFromSerialNumber and commitChangesAndReload set it, and it is null until one
        /// of them runs.
        /// </summary>
        public GiftCertificate giftCertificate { get; set; }

        public bool AutoCreate { get { return _autoCreate; } }

        public GiftCardManager(AppSession s) : base(s)
        {
            _appSession = s;
            _autoCreate = false;

            // TryParse writes false into _autoCreate when the text doesn't parse, so an unreadable
            // setting means no auto-create. "True" and "true" both give true.
            Boolean.TryParse(_appSession.settings.system[SettingKeys.skGiftCardAutoCreate], out _autoCreate);
        }

        /// <summary>
        /// Uses a caller-supplied XPO session through the base; _autoCreate keeps its default of
        /// false here.
        /// </summary>
        public GiftCardManager(AppSession s, Session sess) : base(s, sess)
        {
            _appSession = s;
        }

        public void FindGiftCardForActivationToInvoice(Invoice invoice, string serialNumber)
        {
           
            // Searches the invoice's own session, so a found card is tracked by the same session
            // as the invoice.
            var card = invoice.Session.Query<GiftCertificate>().Where(gc => gc.serialNumber == serialNumber).FirstOrDefault();
            if (card == null)
            {
                if (_autoCreate) // Auto Create
                {
                    var newCertificate = new GiftCertificate(invoice.Session);
                    newCertificate.balance = 0m;
                    

                }
                else
                {
                    // Without auto-create, an unknown serial stops the activation with an
                    // exception.
                    throw new InvalidOperationException("Gift Card Serial Not Found");

                }
            }
        }

        /// <summary>
        /// Requires giftCertificate to be set, and saves only that object.
        /// </summary>
        public void SaveChanges()
        {
            giftCertificate.Save();
        }

        /// <summary>
        /// The new card lives in xpoSession and replaces whatever card was loaded.
        /// </summary>
        public void createNew()
        {
            GiftCertificate gc = new Model.GiftCertificate(xpoSession);
            gc.balance = 0.00M;
            giftCertificate = gc;
        }

        /// <summary>
        /// When no card has the serial this returns null and also clears giftCertificate; with
        /// duplicate serials the first one the query yields is used.
        /// </summary>
        public GiftCertificate LoadGiftCardBySerial(string serialNumber)
        {
            _data = new GiftCardData(xpoSession);
            giftCertificate = _data.giftCertifcateStorage.Where(gift => gift.serialNumber == serialNumber).FirstOrDefault();
            return giftCertificate;
        }

        /// <summary>
        /// Like the serial lookup, a miss sets giftCertificate to null.
        /// </summary>
        public GiftCertificate LoadGiftCardById(int id)
        {
            _data = new GiftCardData(xpoSession);
            giftCertificate = _data.giftCertifcateStorage.Where(gift => gift.id == id).FirstOrDefault();
            return giftCertificate;
        }

        /// <summary>
        /// Unlike LoadGiftCardById, this leaves giftCertificate unchanged.
        /// </summary>
        public GiftCertificate getGiftCardById(int id)
        {
            _data = new GiftCardData(xpoSession);
            return _data.getGiftCertifcateById(id);
        }

        /// <summary>
        /// Loads a Gift Card based on serial
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public GiftCertificate getGiftCardFromSerialNumber(string serialNumber)
        {
            _data = new GiftCardData(xpoSession);
            var card = _data.giftCertifcateStorage.Where(gift => gift.serialNumber == serialNumber).FirstOrDefault();

            // With auto-create on, a missing serial or a cancelled card throws, and otherwise the
            // stored card is returned. With it off, the result is a new zero-balance card from
            // createNew.
            if (_autoCreate)
            {
                if (card == null)
                    throw new InvalidOperationException(String.Format("Gift Card with Serial Number:{0} does not exist", serialNumber));

                // Throw if cancelled. 
                else if (card.cancelled)
                    throw new InvalidOperationException(String.Format("Gift Card with Serial Number:{0} had been cancelled in the system.", serialNumber));

                else
                    return card;
            }
            else
            { //auto Create false. 
                // createNew replaces giftCertificate, so the caller gets that same new object
                // back.
                createNew(); 
                return giftCertificate;
            }
        }

        /// <summary>
        /// Reads a log entry by id without touching giftCertificate.
        /// </summary>
        public GiftCertificateLog getGiftCertificateLogById(int id)
        {
            _data = new GiftCardData(xpoSession);
            return _data.getGiftCertifcateLogById(id);
        }

        /// <summary>
        /// Requires giftCertificate. Returns true when GiftCardData finds a card with the same
        /// serial as the loaded one.
        /// </summary>
        public bool existingGiftCertificate()
        {
            _data = new GiftCardData(xpoSession);
            if (_data.getGiftCertificateBySerial(giftCertificate.serialNumber) != null)
                return true;
            else
                return false;
        }

        public void PostGiftCardAddFundsTransaction(InvoiceDetail id)
        {
            // Loads from the invoice line's card only when nothing is loaded yet; an already
            // loaded card is credited as it is.
            if (giftCertificate == null)
            {
                LoadGiftCardById(id.giftCertificate.id);
            }

            // Example: a balance of 25.00 and a line total of 50.00 leave 75.00.
            giftCertificate.balance += id.total;
            // The first funding sets the activation date, and later top-ups keep it.
            if (!giftCertificate.activationDate.HasValue)
            {
                giftCertificate.activationDate = DateTime.Now;
            }

            // The log entry is created in the invoice line's session and saved before the card.
            GiftCertificateLog gl = new GiftCertificateLog(id.Session);
            gl.amount = id.total;
            gl.description = "Gift Certificate Sale, Invoice#" + id.Invoice.invoiceNumberAsString;
            gl.giftCertificate = id.giftCertificate;
            gl.invoiceDetail = id;
            gl.posted = true;
            gl.timeStamp = DateTime.Now;
            gl.Save();
            giftCertificate.Save();
        }

        public void VoidGiftCardTransaction(InvoiceDetail id)
        {
            _data = new GiftCardData(xpoSession);
            // Finds the card through the invoice line it was linked to, not through its serial.
            var giftCertificate = _data.giftCertifcateStorage.Where(gc => gc.invoiceDetail == id).FirstOrDefault();

            // The null-conditional chain lets the message format even when the line carries no
            // card.
            if (giftCertificate == null)
                throw new InvalidOperationException(String.Format("Gift Card with Serial Number:{0} does not exist in the system.", id?.giftCertificate?.serialNumber));
            else if (giftCertificate.balance + (-1 * id.total) < 0)
                throw new InvalidOperationException(String.Format("Gift Card with Serial Number:{0} has been used. Cannot Void Transaction", giftCertificate.serialNumber));
            else
            {
                GiftCertificateLog gl = new GiftCertificateLog(giftCertificate.Session);
                gl.amount = id.total;
                gl.description = "Gift Certificate Return, Voided Invoice#" + id.Invoice.invoiceNumberAsString;
                gl.giftCertificate = id.giftCertificate;
                gl.invoiceDetail = id;
                gl.posted = true;
                gl.timeStamp = DateTime.Now;
                // Multiplying by -1 subtracts the line total; for example, 50.00 less 50.00 leaves
                // 0.
                id.giftCertificate.balance += (-1 * id.total);
            }
                

        }

        public void PostGiftCardPayment(string serialNumber, String description, decimal amount)
        {
            _data = new GiftCardData(xpoSession);
            var giftCertificate = this._data.giftCertifcateStorage.Where(gc => gc.serialNumber == serialNumber).FirstOrDefault();

            if (giftCertificate == null)
                throw new InvalidOperationException(String.Format("Gift Card with Serial Number:{0} does not exist in the system.", serialNumber));
            else if (giftCertificate.balance < amount)
                throw new InvalidOperationException(String.Format("Gift Card with Serial Number:{0} does not have enough Funds to cover Payment Amount.", giftCertificate.serialNumber));
            else
            {
                // The log stores the payment as a positive amount, while the balance is reduced by
                // it.
                GiftCertificateLog gl = new GiftCertificateLog(giftCertificate.Session);
                gl.amount = amount;
                gl.description = "Gift Certificate Post Payment: " + description;
                gl.giftCertificate = giftCertificate;
                gl.invoiceDetail = null;
                gl.posted = true;
                gl.timeStamp = DateTime.Now;
                giftCertificate.balance += (-1 * amount);
            }
        }

        /// <summary>
        /// Add Funds to a gift certificate by serial number. 
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="description"></param>
        /// <param name="amount"></param>
        public void PostGiftCardCredit(string serialNumber, String description, decimal amount)
        {
            // The amount is added as given, so a balance of 10.00 with an amount of 15.00 gives
            // 25.00. The caller's description is stored without the prefix that payments get.
            _data = new GiftCardData(xpoSession);
            var giftCertificate = this._data.giftCertifcateStorage.Where(gc => gc.serialNumber == serialNumber).FirstOrDefault();

            if (giftCertificate == null)
                throw new InvalidOperationException(String.Format("Gift Card with Serial Number:{0} does not exist in the system.", serialNumber));
            else
            {
                GiftCertificateLog gl = new GiftCertificateLog(giftCertificate.Session);
                gl.amount = amount;
                gl.description = description;   
                gl.giftCertificate = giftCertificate;
                gl.invoiceDetail = null;
                gl.posted = true;
                gl.timeStamp = DateTime.Now;
                giftCertificate.balance += (amount);
            }
        }

        /// <summary>
        /// Goes through commitChangesAndReload, so if no card is loaded the call throws after the
        /// flag has been set.
        /// </summary>
        public void CancelGiftCard(GiftCertificate gc)
        {
            gc.cancelled = true;
            commitChangesAndReload();
        }

        public void commitChangesAndReload()
        {
            if (giftCertificate == null)
                throw new InvalidOperationException("Please Load Gift Card before Saving.");

            // The serial is captured before saving so the card can be fetched again afterwards.
            string serialNumber = giftCertificate.serialNumber;
            _data = new GiftCardData(xpoSession);
            SaveChanges();
            // giftCertificate becomes whatever the data layer returns for that serial.
            giftCertificate = _data.getGiftCertificateBySerial(serialNumber);
        }

        /// <summary>
        /// Archives and renames the loaded gift card. 
        /// </summary>
        /// <param name="giftCertificate"></param>
        /// <returns></returns>
        public bool ArchiveGiftCard(GiftCertificate giftCertificate)
        {
            // Works on this.giftCertificate, which must already be loaded.
            if (this.giftCertificate.archived == false)
            {
                this.giftCertificate.archived = true;
                // The year keeps all its digits, while the month and day are padded to two. The
                // result is a dash plus an eight-digit date in year, month, day order appended to
                // the serial.
                this.giftCertificate.serialNumber += "-" + String.Format("{0}{1}{2}", (DateTime.Now.Year.ToString("00")), (DateTime.Now.Month.ToString("00")), (DateTime.Now.Day.ToString("00")));
                this.giftCertificate.Save();
                // Returns true only when the card was archived now; repeated calls don't append a
                // second date suffix.
                return true;
            }
            // we don't need to do anything if the certificate has already been archived. 
            return false;
        }
    }
}
