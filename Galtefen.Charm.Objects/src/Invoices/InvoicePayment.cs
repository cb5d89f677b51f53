/*
 * Describes one payment or credit on an invoice, with its amount, posting and processing flags,
 * tender method, card type and masked card data, along with enums for payment methods, processing
 * gateways and processing results. Extension methods sort payment methods into a card level and an
 * other level. OtherPaymentType has value equality over all of its properties, so it can be
 * compared and used as a hash key.
 */
using System;
using Galtefen.Charm.Objects.Global;

namespace Galtefen.Charm.Objects.Invoices
{
    public class InvoicePayment
    {
        public Guid Gid { get; set; }

        public decimal Amount { get; set; }

        public DateTime? PostedDate { get; set; }

        public bool Posted { get; set; }

        public bool Processed { get; set; }

        public bool SignatureCaptured { get; set; }

        public InvoicePaymentType Type { get; set; }

        public InvoicePaymentMethodType MethodType { get; set; }

        public CreditCardType CreditCardType { get; set; }

        public Guid OtherPaymentTypeGid { get; set; }

        public bool ccpSwiped;
        public string ccpProcessorTransactionId { get; set; }
        public string ccpApprovalCode { get; set; }
        public string ccpNumberMasked { get; set; }

        public Guid RefInvoiceGid { get; set; }

        public enum InvoicePaymentType : int
        {
            Payment = 1,
            Credit = 2
        }

        public enum InvoicePaymentMethodType : int
        {
            /// <summary>
            /// Values 1 to 9 are the distinct methods; each lower-case name and Debit and Credit
            /// only alias one of them. Enum.Parse therefore accepts either spelling, the values
            /// compare equal, and ToString may return either name.
            /// </summary>
            Cash = 1,
            Check = 2,
            DebitCard = 3,
            CreditCard = 4,
            GiftCertificate = 5,
            Other = 6,
            StoreCredit = 7,
            ExternalVoucher = 8,
            CreditNote = 9,

            // The business model's names (its own InvoicePaymentMethodType has the same values).
            cash = Cash,
            check = Check,
            debitCard = DebitCard,
            creditCard = CreditCard,
            giftCertificate = GiftCertificate,
            other = Other,
            storeCredit = StoreCredit,
            externalVoucher = ExternalVoucher,
            creditNote = CreditNote,
            // The tender types the model migrator creates as "Debit" and "Credit", each with its
            // card types (MasterCard, Visa, ...) as children.
            Debit = DebitCard,
            Credit = CreditCard
        }

        public enum InvoicePaymentProcessingGatetway: int
        {
            /// <summary>
            /// None is 0, so a gateway value that was never assigned reads as None.
            /// </summary>
            None = 0,
            PaywarePC = 1,
            ProfitPoint = 2,
            VerifonePoint = 3,
            Ingenico = 4
        }

        public enum InvoicePaymentProcessingResults: int
        {
            NotProcessedYet = 0,
            /// <summary>
            /// Approvals are numbered 100 and 101, a decline 110, and outcomes with no approval
            /// decision 200 and 201; NotProcessedYet is 0, the default of an unset value.
            /// </summary>
            ApprovedWithSignature = 100,
            ApproveddWithNoSignature = 101,
            Declined = 110,
            Errored = 200,
            CustomerCancelledOrTimeout = 201
        }
    }

    public static class InvoicePaymentMethodTypeMethods
    {
        /// <summary>
        /// The switch matches on underlying values, so the aliases debitCard, creditCard, Debit and
        /// Credit also return true; every other value, including undefined ones, returns false.
        /// </summary>
        public static bool Level2IsCardType(this InvoicePayment.InvoicePaymentMethodType t)
        {
            switch (t)
            {
                case InvoicePayment.InvoicePaymentMethodType.CreditCard:
                    return true;
                case InvoicePayment.InvoicePaymentMethodType.DebitCard:
                    return true;
            }
            return false;
        }


        public static bool Level2IsOtherType(this InvoicePayment.InvoicePaymentMethodType t)
        {
            // The lower-case alias other has the same value and also matches.
            return t == InvoicePayment.InvoicePaymentMethodType.Other;
        }
    }






    public class OtherPaymentType : IEquatable<OtherPaymentType>
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsExpired { get; set; }
        public bool IsForReturnsOnly { get; set; }

        public bool Equals(OtherPaymentType other)
        {
            // Compares all four properties, with an ordinal, case-sensitive Name comparison;
            // unlike the object overload, it does not check the runtime type.
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Id == other.Id && string.Equals(Name, other.Name) && IsExpired == other.IsExpired && IsForReturnsOnly == other.IsForReturnsOnly;
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires exactly the same runtime type, so a derived instance never equals a base
            // instance through this overload.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((OtherPaymentType)obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-xor wrap on overflow instead of throwing. For
            // example, Id 1, a null Name and both flags false give 1, then 397, 157609 and
            // 62570773, since false hashes to 0. The properties are settable, so changing one
            // while the object is a hash set entry or dictionary key makes later lookups miss it.
            unchecked
            {
                var hashCode = Id;
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ IsExpired.GetHashCode();
                hashCode = (hashCode * 397) ^ IsForReturnsOnly.GetHashCode();
                return hashCode;
            }
        }
    }
}
