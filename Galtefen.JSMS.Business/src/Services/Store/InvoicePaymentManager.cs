/*
 * Creates or loads one invoice payment inside a transactional session tied to an InvoiceManager,
 * records how it was paid (cash, card, check, gift certificate, store credit or another type),
 * checks it against the invoice balance and posts it. Each process method follows the same path: a
 * setAs step fixes the type and method, Validate checks the amount against the balance, and
 * postPayment stamps the posting, commits and reports back to the InvoiceManager through
 * paymentSaved. Terminal payments take two steps. A prepare method builds a request and keeps it
 * in paymentRequest. Later the static terminalTransactionProcessed reloads the invoice and either
 * posts the payment from the terminal's results or removes it from the invoice and commits.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.CreditCardProcessing;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Data;

namespace Galtefen.JSMS.Business.Services.Store
{
    public class InvoicePaymentManager : TransactionalManager
    {
        /// <summary>
        /// The payment every setAs, validate and post step works on; the constructors always set
        /// it, so it is never null afterwards.
        /// </summary>
        private InvoicePayment _invoicePayment=null ;
        private InvoiceManager _invoiceManager;

        public const string VAL_OVERPAY = "IPM_OVERPAY";
        public const string VAL_CASHNOTEQUAL = "CASHNOTEQUAL";

        /// <summary>
        /// Set only by savePayment, after commit, to the matching payment in the InvoiceManager's
        /// own invoice.
        /// </summary>
        public InvoicePayment savedPayment { get; set; }

        /// <summary>
        /// Written by the prepare methods and by terminalTransactionProcessed, and read by
        /// processTerminalPayment, so one of them must run first.
        /// </summary>
        public TerminalPaymentProcessRequest paymentRequest { get; set; }

        public InvoicePaymentManager(InvoiceManager m)
            : this(m, 0)
        {
        }

        /// <summary>
        /// A paymentId of 0 means a new payment; any other value loads it by key, and in both cases
        /// the payment is pointed at the nested copy of the manager's invoice.
        /// </summary>
        public InvoicePaymentManager(InvoiceManager m, int paymentId)
            : base(m.appSession,m.xpoSession,true)
        {
            _invoiceManager = m;
            if (paymentId == 0)
            {
                _invoicePayment = new InvoicePayment(xpoSession);
            }
            else
            {
                _invoicePayment = xpoSession.GetObjectByKey<InvoicePayment>(paymentId);
            }
            _invoicePayment.Invoice = _nuow.GetNestedObject<Invoice>(_invoiceManager.invoice);
        }

        public InvoicePaymentManager(InvoiceManager m, Guid paymentGid)
            : base(m.appSession, m.xpoSession, true)
        {
            _invoiceManager = m;
            
            if (paymentGid == Guid.Empty)
            {
                _invoicePayment = new InvoicePayment(xpoSession);
                _invoicePayment.Invoice = _nuow.GetNestedObject<Invoice>(_invoiceManager.invoice);
            }else
            {
                // First throws if the manager's invoice holds no payment with this gid; an
                // existing payment keeps its own Invoice link, unlike the int constructor.
                _invoicePayment = _nuow.GetNestedObject<InvoicePayment>(m.invoice.payments.First(p => p.gid == paymentGid));
            }
        }

        public InvoiceManager invoiceManager
        {
            get
            {
                return _invoiceManager;
            }
        }
        public InvoicePayment invoicePayment
        {
            get
            {
                return _invoicePayment;
            }
        }
        private void savePayment()
        {
            // The lookup below runs after commitChanges, so it searches for the payment by the id
            // it has once committed; First throws if the manager's invoice holds no payment with
            // that id.
            commitChanges();
            savedPayment = _invoiceManager.invoice.payments.First(ip => ip.id == _invoicePayment.id);
            // Hands this manager back to the InvoiceManager only after savedPayment is set.
            _invoiceManager.paymentSaved(this);
        }

        private void postPayment()
        {
            // The posted flag and date are set before saving so they are committed with the
            // payment itself.
            invoicePayment.postedDate = DateTime.Now;
            invoicePayment.posted = true;
            savePayment();
        }
        
        public void cancelPayment()
        {
             rollbackChanges();
            
        }

        public XPQuery<OtherPaymentType> otherPaymentTypesStorageData
        {
            get
            {
                // A new query over the session is built on every read.
                XPQuery<OtherPaymentType> res = new XPQuery<OtherPaymentType>(xpoSession);
                return res;
            }
        }

       
        public ValidationErrors Validate()
        {
            ValidationErrors ves = new ValidationErrors();
            // Only an amount above the balance fails, so paying exactly the balance passes; for
            // example, with a balance of 40, an amount of 40 passes and 40.01 fails.
            if (_invoiceManager.invoice.getBalance() < _invoicePayment.amount)
            {
                ves.Add("OVERPAY", "Payment amount greater than balance", "amount");
            }
            return ves;
        }

        [Obsolete]
        public bool processSwipe(CreditCardReaderHelper ccrh)
        {
            return false;
        }

        [Obsolete]
        public bool processManualCreditCard(CreditCardHelper cch)
        {
           throw new InvalidOperationException("Deprecated");
       
        }

        private void setCreditTransactionResults(ITransactionResult res)
        {
            invoicePayment.ccpApprovalCode = res.authCode;
            // Marked as swiped for every terminal result, credit or debit.
            invoicePayment.ccpSwiped = true;
            invoicePayment.ccpCreditCardNumber = res.cardNumber;
            // The expiry is read as month then year, so "0927" gives month "09" and year "27"; a
            // null, empty or under-four-character value leaves both fields unchanged.
            if (!String.IsNullOrEmpty(res.cardExpDate) && (res.cardExpDate.Length > 3))
            {
                invoicePayment.ccpCreditCardExpYear = res.cardExpDate.Substring(2, 2);
                invoicePayment.ccpCreditCardExpMonth = res.cardExpDate.Substring(0, 2);
            }
            invoicePayment.ccpProcessorTransactionId = res.troutD;
            invoicePayment.ccpProcessorResponseData = res.rawResponse;
            invoicePayment.creditCardType = res.cardType;
            invoicePayment.ccpCardHolderName = res.cardMember;
        }

        public bool processTerminalPayment()
        {

            // A null paymentRequest throws here; creditOrDebit and any other type match no case
            // and fall through to false, with nothing saved.
            switch (paymentRequest.requestType)
            {
                case TerminalPaymentProcessRequest.PaymentRequestType.cash: return processCashPayment();
                case TerminalPaymentProcessRequest.PaymentRequestType.credit:
                case TerminalPaymentProcessRequest.PaymentRequestType.debit: return processTerminalCreditDebitPayment();
            }
            
            return false;
        }


        public bool processTerminalCreditDebitPayment()
        {
            // The card results are copied before the method is set and validated, so they are on
            // the payment when postPayment commits.
            setCreditTransactionResults(paymentRequest.results);
            if (paymentRequest.requestType == TerminalPaymentProcessRequest.PaymentRequestType.credit)
            {
                setAsCreditPayment();
            }else
            {
                setAsDebitPayment();
            }

            // The overpay check runs before postPayment, so an amount above the balance stops the
            // payment before it is posted.
            ValidationFailedException.throwIfFailed(this.Validate);

            postPayment();
            return true;
        }

        public void processPayment()
        {
            // Only payments made by cash or by another type are handled here; any other type or
            // method reaches the PP01 error.
            if (invoicePayment.type == InvoicePayment.InvoicePaymentType.payment)
            {
                if (invoicePayment.method==InvoicePayment.InvoicePaymentMethodType.cash)
                {
                    processCashPayment();
                    return;
                }
                else if(invoicePayment.method==InvoicePayment.InvoicePaymentMethodType.other)
                {
                    // otherType must already be set, since its id is read here.
                    processOtherPayment(invoicePayment.otherType.id);
                    return;
                }
            }
            ValidationFailedException.throwSingle("PP01", "Unknown payment method type");
        }

        public bool processCashPayment()
        {

            setAsCashPayment();

      

        ValidationFailedException.throwIfFailed(this.Validate);

            postPayment();
            return true;
        }

        private void prepareForPostingOrProcessing()
        {
            // Shared guards for both prepare paths: the payment must be a new, unposted,
            // unprocessed, unsigned payment with an amount above zero.
            if (invoicePayment.type != InvoicePayment.InvoicePaymentType.payment)
                ValidationFailedException.throwSingle("PFP01", "Payment type should be payment");


            if (invoicePayment.method == null)
                ValidationFailedException.throwSingle("PFP01", "Payment method not set.");

            if (invoicePayment.posted)
                ValidationFailedException.throwSingle("PFP01", "Payment already posted");

            if (invoicePayment.processed)
                ValidationFailedException.throwSingle("PFP01", "Payment already processed");

            if (invoicePayment.sigCaptured)
                ValidationFailedException.throwSingle("PFP01", "Signature already captured");

            if (invoicePayment.amount <= 0)
                ValidationFailedException.throwSingle("PFP01", "Payment amount is invalid");


            // When the payment would settle the invoice exactly, the invoice is also checked for
            // posting, and all of its errors are raised together; for example, a balance of 25
            // with a payment of 25 runs this check, while a payment of 10 skips it.
            if (invoicePayment.amount == invoiceManager.invoice.balance)
            {
                ValidationErrors ves = invoiceManager.invoice.ValidateForPosting(false);
                if (ves.Count > 0)
                {
                    ValidationFailedException.throwMultiple(ves);
                }
            }

        }

        public void prepareForPosting()
        {
            prepareForPostingOrProcessing();
            if (invoicePayment.method == InvoicePayment.InvoicePaymentMethodType.other && invoicePayment.otherType == null)
            {
                ValidationFailedException.throwSingle("PFP01", "Payment method set as other but other not set");
            }
        }

        public void prepareForProcessing()
        {
            prepareForPostingOrProcessing();
            // Only cash and credit card pass; debit, check, gift certificate, store credit and
            // other fail.
            if (invoicePayment.method != InvoicePayment.InvoicePaymentMethodType.cash)
            {
                if (invoicePayment.method != InvoicePayment.InvoicePaymentMethodType.creditCard)
                {
                    ValidationFailedException.throwSingle("PFP01", "Invalid Payment Method.  Should be cash or credit");
                }
            }
        }

        public InvoiceTerminalPaymentProcessRequest prepareTerminalRequestForPayment(String terminalCode=null)
        {
            InvoiceTerminalPaymentProcessRequest req = new InvoiceTerminalPaymentProcessRequest();
            // Methods other than cash and credit card leave requestType at its default.
            if (invoicePayment.method== InvoicePayment.InvoicePaymentMethodType.cash)
            {
                req.requestType = TerminalPaymentProcessRequest.PaymentRequestType.cash;
            }
            else if (invoicePayment.method == InvoicePayment.InvoicePaymentMethodType.creditCard)
            {
                // A card payment is sent as creditOrDebit; terminalTransactionProcessed removes
                // the payment when a request comes back still carrying this type.
                req.requestType = TerminalPaymentProcessRequest.PaymentRequestType.creditOrDebit;
            }
            req.appSession =appSession;
            // The invoice and payment gids let terminalTransactionProcessed find the payment again
            // from a fresh InvoiceManager.
            req.invoiceGuid = invoicePayment.Invoice.gid;
            req.invoicePayment = invoicePayment.gid;
            paymentRequest = req;
            return req;
        }

        public TerminalPaymentProcessRequest prepareTerminalRequest(String terminalCode=null)
        {
            // The guards run first, so only cash or credit card reach the branch below.
            prepareForProcessing();
            if (invoicePayment.method == InvoicePayment.InvoicePaymentMethodType.cash)
            {
                return prepareTerminalRequestCashSign(terminalCode);
            }
            return prepareTerminalDebitCredit(terminalCode);
        }

        public TerminalPaymentProcessRequest prepareTerminalRequestCashSign(String terminalCode = null)
        {
            // This request carries only its type and no invoice or payment gids.
            TerminalPaymentProcessRequest req = new TerminalPaymentProcessRequest();
            req.requestType = TerminalPaymentProcessRequest.PaymentRequestType.cash;
            paymentRequest = req;
            return req;
        }

        /// <summary>
        /// Returns a card request for this payment, which is also kept in paymentRequest.
        /// </summary>
        public TerminalPaymentProcessRequest prepareTerminalDebitCredit(String terminalCode = null)
        {
            PaymentProcessRequestDTO pprd = new PaymentProcessRequestDTO();
            pprd.TerminalCode = terminalCode;
            pprd.ProcessRequestType = PaymentProcessRequestDTO.PaymentProcessRequestType.TerminalCardPayment;
            pprd.PaymentGid = _invoicePayment.gid;
            // The returned request comes from prepareTerminalRequestForPayment, which also stores
            // it in paymentRequest.
            return prepareTerminalRequestForPayment(terminalCode);
        }

        public void setAsCashPayment()
        {
            invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
            invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.cash;
        }
        public bool processDebithPayment()
        {
          
            setAsDebitPayment();
            ValidationFailedException.throwIfFailed(this.Validate);

            postPayment();
            return true;
        }

        private void setAsDebitPayment()
        {
            invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
            invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.debitCard;
        }

        private void setAsCreditPayment()
        {
            invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
            invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.creditCard;
            
        }
        public bool processOtherPayment(Object otherType)
        {
            setAsOtherPayment(otherType);

            ValidationFailedException.throwIfFailed(this.Validate);
            postPayment();
            return true;
        }

        private void setAsOtherPayment(Object otherType)
        {
            // Convert.ToInt32 accepts any convertible value, such as an int or a numeric string; a
            // value it cannot convert throws before the payment is changed.
            int otId = Convert.ToInt32(otherType);
            invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
            invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.other;
            // FirstOrDefault leaves otherType null when no type has this id.
            invoicePayment.otherType = this.otherPaymentTypesStorageData.Where(ot => ot.id == otId).FirstOrDefault();
        }

        public static bool terminalTransactionProcessed(InvoiceTerminalPaymentProcessRequest itppr)
        {
            // A fresh InvoiceManager is loaded by invoice gid, so this works without the manager
            // that built the request.
            InvoiceManager im = new InvoiceManager(itppr.appSession);
            im.loadByGid(itppr.invoiceGuid);
            if (itppr.requestType == TerminalPaymentProcessRequest.PaymentRequestType.cash)
            {

                // A cash request that did not come back processed removes the payment from the
                // invoice instead of posting it.
                if (itppr.disposition == TerminalPaymentProcessRequest.PaymentRequestDisposition.processed)
                {
                    InvoicePaymentManager ipm = im.getPaymentManagerForPayment(itppr.invoicePayment);
                    // processed is set before processTerminalPayment so it is committed together
                    // with the posting.
                    ipm.invoicePayment.processed = true;
                    ipm.paymentRequest = itppr;
                    ipm.processTerminalPayment();
                    return true;
                }
                else
                {
                    im.removeInvoicePayment(itppr.invoicePayment);
                    im.commitChanges();
                }
                return true;


            }
            else if (itppr.requestType == TerminalPaymentProcessRequest.PaymentRequestType.credit
                || itppr.requestType == TerminalPaymentProcessRequest.PaymentRequestType.debit)
            {
                if (itppr.disposition == TerminalPaymentProcessRequest.PaymentRequestDisposition.processed
                    || itppr.disposition== TerminalPaymentProcessRequest.PaymentRequestDisposition.processedButFailedAfter
                    )
                {
                    // A card payment is posted only if the terminal both processed it (even
                    // processedButFailedAfter) and approved it; every other outcome removes the
                    // payment and still returns true.
                    if (itppr.results.result == TransactionResult.Approved)
                    {
                        InvoicePaymentManager ipm = im.getPaymentManagerForPayment(itppr.invoicePayment);
                        ipm.invoicePayment.processed = true;
                        ipm.paymentRequest = itppr;
                        ipm.processTerminalPayment();
                        return true;
                    }
                }
                im.removeInvoicePayment(itppr.invoicePayment);
                im.commitChanges();
                return true;
            }
            else if (itppr.requestType == TerminalPaymentProcessRequest.PaymentRequestType.creditOrDebit)
            {
                // An unresolved creditOrDebit request is never posted; the payment is dropped.
                im.removeInvoicePayment(itppr.invoicePayment);
                im.commitChanges();
                return true;
            }
            else
            {
                // Only request types outside cash, credit, debit and creditOrDebit return false,
                // and nothing is changed.
                return false;
            }
            
        }

        public void processCheckPayment()
        {

            invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
            invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.check;

            ValidationFailedException.throwIfFailed(this.Validate);
            this.postPayment();
        }

        public void processGiftCertificatePayment()
        {

            invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
            invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.giftCertificate;
            ValidationFailedException.throwIfFailed(this.Validate);
            this.postPayment();

        }


        private GiftCertificateLog getGiftLogById(int p)
        {
            RefData rd = new RefData(xpoSession);
            return rd.getGiftLogById(p);
        }

        public GiftCertificate getGiftCertificateBySerialNumber(string p)
        {
            RefData rd = new RefData(xpoSession);
            // The serial is upper-cased before lookup, so "ab12" and "AB12" find the same
            // certificate; a null serial throws.
            return rd.getGiftCertificateBySerial(p.ToUpper());
        }


        private Customer getCustomer()
        {
            RefData rd = new RefData(xpoSession);
            // Reloads the invoice's customer through the session by id; an invoice with no
            // customer throws here.
            return rd.getCustomerById(invoiceManager.invoice.customer.id);
        }

        public GiftCertificate calculateNewBalance(GiftCertificate gc)
        {
            return null;
        }

        public void processStoreCreditPayment()
        {
            invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
            // No customer credit log is written here; createCustomerCreditLogForTransaction does
            // that separately.
            invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.storeCredit;
        
            ValidationFailedException.throwIfFailed(this.Validate);
            postPayment();
        }

        // This is for store credit.. it creates the needed info for the SC entry amd updates the customers balance.
        public void createCustomerCreditLogForTransaction()
        {
            var customer = getCustomer();



            // The log entry and the payment are linked both ways, and nothing is committed here.
            CustomerCreditLog ccl = new CustomerCreditLog(xpoSession);
            ccl.amount = invoicePayment.amount;
            ccl.customer = customer;
            ccl.description = "Store Credit As Payment, Invoice# " + invoiceManager.invoice.invoiceNumber.ToString();
            ccl.posted = true;
            ccl.timeStamp = DateTime.Now;
            ccl.invoicePayment = invoicePayment;
            invoicePayment.creditLog = ccl;
            // The new balance is based on the invoice customer's balance plus the payment amount;
            // for example, a balance of 50 and a payment of 20 give 70.
            customer.CreditBalance = invoiceManager.invoice.customer.CreditBalance + ccl.amount;
            customer.creditLog.Add(ccl);
        }


        private Invoice getInvoice()
        {
            RefData rd = new RefData(xpoSession);
            return rd.getInvoiceById(invoiceManager.invoice.id);
        }
    }
}
