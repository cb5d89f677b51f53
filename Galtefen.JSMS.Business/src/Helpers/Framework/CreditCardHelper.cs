/*
 * Validates a card number and expiry held in its string properties and reports the first problem
 * it finds as a ValidationErrors entry carrying one of the CVE codes. Validate runs in a fixed
 * order: digits only, then the Luhn checksum through PassesLuhnTest, then brand detection from
 * prefix and length, then month, year and expiry. Each failure returns at once, so at most one
 * error comes back. The detected brand is left in typeDetected for callers to read afterwards, and
 * static helpers turn a brand or its integer value into display text.
 */
using System;
using System.Text.RegularExpressions;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Helpers.Framework
{
    public class CreditCardHelper
    {
        /// <summary>
        /// These codes are passed to ValidationErrors.Add; VE_INVALID_EXP_MONTH is used both for a
        /// non-numeric month and for one outside 1–12.
        /// </summary>
        public const string VE_INVALID_NUM = "CVE001";
        public const string VE_FAILED_CHECKSUM = "CVE002";
        public const string VE_INVALID_EXP_MONTH = "CVE003";
        public const string VE_INVALID_EXP_YEAR = "CVE004";
        public const string VE_EXPIRED = "CVE005";
        public const string VE_UNKNOWN_TYPE = "CVE006";

        public string ccNumber { get; set; }
        public string ccExpMonth { get; set; }
        public string ccExpYear { get; set; }
        public string ccCVV2 { get; set; }
        public CreditCardType typeDetected { get; set; }

        /// <summary>
        /// Any integer casts to the enum without error, so values outside 0–6 reach the default
        /// branch and yield Unknown.
        /// </summary>
        public static string GetCreditCardTypeDescription(int i)
        {
            try
            {
                CreditCardType type = (CreditCardType)i;

                return getCreditCardTypeDescription(type);
            }
            catch { }

            return "Unknown";
        }

        /// <summary>
        /// The display names returned here differ from the creditCardTypeLookupTable texts for the
        /// same values, for example American Express versus Amex.
        /// </summary>
        public static string getCreditCardTypeDescription(CreditCardType ccType)
        {
            switch (ccType)
            {
                case CreditCardType.unknown:
                    return "Unknown";

                case CreditCardType.masterCard:
                    return "Mastercard";

                case CreditCardType.visa:
                    return "Visa";

                case CreditCardType.amex:
                    return "American Express";

                case CreditCardType.discover:
                    return "Discover";

                case CreditCardType.dinersClub:
                    return "Diners Club";

                case CreditCardType.clave:
                    return "Clave";

                default:
                    return "Unknown";

            }
        }

        public ValidationErrors Validate()
        {
            // The brand is reset first so that a failed run never leaves the brand detected by a
            // previous call.
            typeDetected = CreditCardType.unknown;
            ValidationErrors retVal = new ValidationErrors();

            Regex r = new Regex("^\\d+$");

            // A null ccNumber makes Regex.IsMatch throw ArgumentNullException instead of adding an
            // error.
            if (!r.IsMatch(ccNumber))
            {
                retVal.Add(VE_INVALID_NUM, "Invalid CC Number", "ccNumber");
                return retVal;
            }

            // The checksum runs before brand detection, so a mistyped number is reported as
            // VE_FAILED_CHECKSUM even when its prefix is unknown.
            if (!PassesLuhnTest(this.ccNumber))
            {
                retVal.Add(VE_FAILED_CHECKSUM, "CC Number failed checksum", "ccNumber");
                return retVal;
            }

            // The branches are tried top to bottom and the first matching prefix and length wins;
            // for example, 4111111111111111 starts with 4 and has 16 digits, so it is Visa. Clave
            // is never assigned by these branches.
            if (ccNumber.StartsWith("4") && (ccNumber.Length == 13 || ccNumber.Length == 16))
            {
                typeDetected = CreditCardType.visa;
            }
            else if ((ccNumber.StartsWith("300") || ccNumber.StartsWith("305") || ccNumber.StartsWith("36") || ccNumber.StartsWith("38")) && ccNumber.Length == 14)
            {
                typeDetected = CreditCardType.dinersClub;
            }
            else if ((ccNumber.StartsWith("34") || ccNumber.StartsWith("37")) && ccNumber.Length == 15)
            {
                typeDetected = CreditCardType.amex;
            }
            else if ((ccNumber.StartsWith("5") || ccNumber.StartsWith("55") || ccNumber.StartsWith("54")) && ccNumber.Length == 16)
            {
                // Any 16-digit number starting with 5 lands here, because the 55 and 54 tests are
                // already covered by the 5 test.
                typeDetected = CreditCardType.masterCard;
            }
            else if (ccNumber.StartsWith("6011") && ccNumber.Length == 16)
            {
                typeDetected = CreditCardType.discover;
            }
            else
            {
                typeDetected = CreditCardType.unknown;
                retVal.Add(VE_UNKNOWN_TYPE, "Unknown Credit Card Type", "ccNumber");
                return retVal;
            }

            int n = 0;

            // int.TryParse accepts a leading zero, so a month such as 03 parses to 3.
            if (!int.TryParse(this.ccExpMonth, out n))
            {
                retVal.Add(VE_INVALID_EXP_MONTH, "Invalid Expiration Month", "ccExpMonth");
                return retVal;
            }

            if (n < 1 || n > 12)
            {
                retVal.Add(VE_INVALID_EXP_MONTH, "Invalid Expiration Month", "ccExpMonth");
                return retVal;
            }

            int year = 0;

            if (!int.TryParse(this.ccExpYear, out year))
            {
                retVal.Add(VE_INVALID_EXP_YEAR, "Invalid Expiration Year", "ccExpYear");
                return retVal;
            }

            // The year is read as a two-digit offset from 2000. A card is still accepted
            // throughout its expiry month, because only an earlier month within the current year
            // counts as expired.
            if (year + 2000 < DateTime.Now.Year)
            {
                retVal.Add(VE_EXPIRED, "Card Expired", "ccExpYear");
                return retVal;
            }
            else if (year + 2000 == DateTime.Now.Year)
            {
                if (n < DateTime.Now.Month)
                {
                    retVal.Add(VE_EXPIRED, "Card Expired", "ccExpMonth");
                    return retVal;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Walks the digits right to left, doubling every second one and subtracting 9 when the
        /// doubled value exceeds 9, then checks that the total is a multiple of 10. For 18: the 8
        /// stays 8 and the 1 doubles to 2, giving a sum of 10, so it passes; 19 gives 11 and fails.
        /// </summary>
        public static bool PassesLuhnTest(string cardNumber)
        {
            // Null, empty or whitespace input returns false without throwing; any other non-digit
            // character makes Int32.Parse throw.
            if (string.IsNullOrWhiteSpace(cardNumber))
                return false;

            int[] digits = new int[cardNumber.Length];

            for (int len = 0; len < cardNumber.Length; len++)
            {
                digits[len] = Int32.Parse(cardNumber.Substring(len, 1));
            }

            int sum = 0;
            bool alt = false;

            for (int i = digits.Length - 1; i >= 0; i--)
            {
                int curDigit = digits[i];

                if (alt)
                {
                    curDigit *= 2;
                    if (curDigit > 9)
                        curDigit -= 9;
                }

                sum += curDigit;
                alt = !alt;
            }

            return sum % 10 == 0;
        }

        /// <summary>
        /// A new table is built on each access, and its keys 0–6 line up with the CreditCardType
        /// values.
        /// </summary>
        public static ReadonlyLookupTable creditCardTypeLookupTable
        {
            get
            {
                return new ReadonlyLookupTable() { 
                { 0, "Unknown" },
                { 1, "MasterCard" },
                { 2, "Visa" },
                { 3, "Amex" },
                { 4, "Discover" },
                { 5, "DinersClub" },
                { 6, "Clave" },
                };
            }
        }

        /// <summary>
        /// The members rely on the implicit values 0–6, which both the int overload and the lookup
        /// table assume, so reordering them changes what each integer maps to.
        /// </summary>
        public enum CreditCardType
        {
            unknown,
            masterCard,
            visa,
            amex,
            discover,
            dinersClub,
            clave
        }
    }

}
