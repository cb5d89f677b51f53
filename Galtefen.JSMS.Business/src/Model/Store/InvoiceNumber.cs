/*
 * Defines a numbering series for store transactions, picked by transaction type and optionally a
 * transaction class, and formats numbers from it. GenerateNumberWith wraps a given number in the
 * prefix, zero padding and suffix. IsOutOfNumbers compares the next number to use against the
 * series limit. Neither method advances NextNumberToUse, so whatever hands out numbers must read,
 * use and move the counter on itself. AsCharmObject copies the whole definition, counter included,
 * into the DTO sent to replication.
 */
using System.Data.SqlTypes;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using Galtefen.JSMS.Business.Model.Base;


namespace Galtefen.JSMS.Business.Model.Store
{
    public class InvoiceNumber : Galtefen.JSMS.Business.Model.Base.BaseBO
        , Galtefen.JSMS.Business.Model.Base.IRepV3RootEntityReplicatedToSlave<Charm.Objects.Dto.Settings.StoreTransactionNumberingDefinitionDto>
    {
        public InvoiceNumber(Session sess) : base(sess) { }

        /// <summary>
        /// Nullable, unlike InvoiceClass.InvoiceType, so a series can be stored without a type, and
        /// that null is passed to the type mapping helper as is.
        /// </summary>
        Invoice.InvoiceType? _invoiceType;
        public Invoice.InvoiceType? InvoiceType
        {
            get { return _invoiceType; }
            set { SetPropertyValue<Invoice.InvoiceType?>("InvoiceType", ref _invoiceType, value); }
        }

        InvoiceClass _invoiceClass;
        [Persistent("InvoiceClassId")]
        public InvoiceClass InvoiceClass
        {
            get { return _invoiceClass; }
            set { SetPropertyValue<InvoiceClass>("InvoiceClass", ref _invoiceClass, value); }
        }

        bool _useNumbering;
        public bool UseNumbering
        {
            get { return _useNumbering; }
            set { SetPropertyValue<bool>("UseNumbering", ref _useNumbering, value); }
        }

        string _prefix;
        public string Prefix
        {
            get { return _prefix; }
            set { SetPropertyValue<string>("Prefix", ref _prefix, value); }
        }

        string _suffix;
        public string Suffix
        {
            get { return _suffix; }
            set { SetPropertyValue<string>("Suffix", ref _suffix, value); }
        }

        /// <summary>
        /// Used as the precision of the "D" format in GenerateNumberWith, so it is the minimum
        /// digit count rather than a count of zeroes: 3 turns 7 into 007 but leaves 1234 as 1234.
        /// </summary>
        int _leadingZero;
        /// <summary>
        /// The number of leading zeroes in generated invoice numbers
        /// </summary>
        public int LeadingZero
        {
            get { return _leadingZero; }
            set { SetPropertyValue<int>("LeadingZero", ref _leadingZero, value); }
        }

        int _nextNumberToUse;
        [Persistent("nextNumberToUse")]
        public int NextNumberToUse
        {
            get { return _nextNumberToUse; }
            set { SetPropertyValue<int>("NextNumberToUse", ref _nextNumberToUse, value); }
        }

        int _maxNumber;
        /// <summary>
        /// The maximum number that will be assigned in this series.
        /// </summary>
        public int MaxNumber
        {
            get { return _maxNumber; }
            set { SetPropertyValue<int>("MaxNumber", ref _maxNumber, value); }
        }

        int _warnThreshold;
        /// <summary>
        /// The system will warn the user running out of invoice numbers by this threshold amount
        /// </summary>
        public int WarnThreshold
        {
            get { return _warnThreshold; }
            set { SetPropertyValue<int>("WarnThreshold", ref _warnThreshold, value); }
        }


        /// <summary>
        /// With Prefix "INV-", LeadingZero 5 and Suffix "A", 42 gives "INV-00042A". A null prefix
        /// or suffix adds nothing. The number passed in is used as given and is not read from
        /// NextNumberToUse.
        /// </summary>
        public string GenerateNumberWith(int number)
        {
            string f = string.Format("D{0}", this.LeadingZero);
            return this.Prefix + number.ToString(f) + this.Suffix;
        }

        public bool IsOutOfNumbers()
        {
            // A MaxNumber of zero or less means the series has no limit. Otherwise, with MaxNumber
            // 100, a NextNumberToUse of 100 is still allowed and only 101 or more reports the
            // series as exhausted; WarnThreshold plays no part here.
            if (this.MaxNumber <= 0)
                return false;

            return this.NextNumberToUse > this.MaxNumber;
        }

        public Charm.Objects.Dto.Settings.StoreTransactionNumberingDefinitionDto AsCharmObject()
        {
            return new Charm.Objects.Dto.Settings.StoreTransactionNumberingDefinitionDto()
            {
                MasterId = this.id,
                Comments = this.comments,
                CreatedBy = this.createdBy?.Gid,
                CreatedTime = Charm.Objects.Dto.DtoHelper.AsRepV3DateTime(this.createdTime),
                TransactionType = Galtefen.JSMS.Business.Helpers.ReplicationMappingHelper.AsTransactionType(this.InvoiceType),
                LeadingZero = this.LeadingZero,
                MaxNumber = this.MaxNumber,
                ModifiedBy = this.modifiedBy?.Gid,
                ModifiedTime = Charm.Objects.Dto.DtoHelper.AsRepV3DateTime(this.modifiedTime),
                NextNumberToUse = this.NextNumberToUse,
                Prefix = this.Prefix,
                Suffix = this.Suffix,
                TransactionClass = this.InvoiceClass?.Gid,
                UseNumbering = this.UseNumbering,
                WarnThreshold = this.WarnThreshold
            };
        }

        #region IRepV3EntityReplicatedToSlave Members

        object Base.IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }

        #endregion
    }
}
