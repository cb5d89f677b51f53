/*
 * Stores one numbering series for fiscal document numbers. Each number is built as Prefix, then
 * the number padded with zeros, then Suffix, and is checked against an upper bound. GetNextNumber
 * formats NextNumberToUse but does not move it forward, so calling it twice gives the same string;
 * advancing and saving the counter is left to the caller.
 */
using System;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.FiscalDocuments
{
    public class CharmInvoiceFiscalDocumentNumbering : BaseDO
    {
        public CharmInvoiceFiscalDocumentNumbering(DevExpress.Xpo.Session sess) : base(sess)
        {

        }

        private string _code;
        public string Code 
        {
            get 
            {
                return _code;
            }
            set 
            {
                SetPropertyValue(nameof(Code), ref _code, value);
            }
        }

        private string _prefix;
        public string Prefix
        {
            get
            {
                return _prefix;
            }
            set
            {
                SetPropertyValue(nameof(Prefix), ref _prefix, value);
            }
        }

        private string _suffix;
        public string Suffix
        {
            get
            {
                return _suffix;
            }
            set
            {
                SetPropertyValue(nameof(Suffix), ref _suffix, value);
            }
        }

        /// <summary>
        /// Total digit width passed to the "D" format, not a count of zeros to add. With 6 and
        /// number 42 the result is "000042". A number with more digits than the width keeps all its
        /// digits.
        /// </summary>
        private int _leadingZero;
        public int LeadingZero
        {
            get
            {
                return _leadingZero;
            }
            set
            {
                SetPropertyValue(nameof(LeadingZero), ref _leadingZero, value);
            }
        }

        private int _nextNumberToUse;
        [DevExpress.Xpo.Persistent("nextNumberToUse")]
        public int NextNumberToUse
        {
            get
            {
                return _nextNumberToUse;
            }
            set
            {
                SetPropertyValue(nameof(NextNumberToUse), ref _nextNumberToUse, value);
            }
        }

        private int _maxNumberToUse;
        [DevExpress.Xpo.Persistent("maxNumberToUse")]
        public int MaxNumberToUse
        {
            get
            {
                return _maxNumberToUse;
            }
            set
            {
                SetPropertyValue(nameof(MaxNumberToUse), ref _maxNumberToUse, value);
            }
        }

        /// <summary>
        /// Formats the current counter without changing it. With MaxNumberToUse 100,
        /// NextNumberToUse 99 returns a formatted 99, while NextNumberToUse 100 throws, so the last
        /// value this path issues is 99.
        /// </summary>
        public string GetNextNumber() 
        {
            return GenerateNumberWith(this.NextNumberToUse);
        }

        /// <summary>
        /// Formats any number. With a MaxNumberToUse set (above 0; rows older than the column
        /// have none), it throws when the argument is above it, or when NextNumberToUse has
        /// reached or passed it.
        /// </summary>
        public string GenerateNumberWith(int number) 
        {
            // Both limits apply together. With Max 100 and Next 50, number 100 passes but 101
            // throws, and once Next reaches 100 even a small argument throws. A Max of 0 or below
            // turns the check off.
            if(MaxNumberToUse > 0 && (NextNumberToUse >= MaxNumberToUse || number > MaxNumberToUse)) 
            {
                throw new Exception("Se alcanzó el número máximo permitido para los folios fiscales");
            }

            // Example: Prefix "F-", LeadingZero 5, Suffix "" and number 42 give "D5" and then
            // "F-00042". Null Prefix or Suffix simply adds nothing to the string.
            string cadenaFormato = string.Format("D{0}", this.LeadingZero);

            return this.Prefix + number.ToString(cadenaFormato) + this.Suffix;
        }
    }
}
