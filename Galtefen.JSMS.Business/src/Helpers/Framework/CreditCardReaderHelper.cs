/*
 * Collects characters from a card swipe and watches the buffered text for a track-one pattern of
 * %B, card number, ^, name, ^, two-digit year, two-digit month, extra data and ?. When the pattern
 * matches, the parts are stored and the number and expiry are checked with
 * CreditCardHelper.Validate. A successful check sets line1Ready and cardType; a failed one sets
 * errored and errorMessage instead. Callers feed text through addChar and poll line1Ready or
 * errored.
 */
using System.Text.RegularExpressions;

namespace Galtefen.JSMS.Business.Helpers.Framework
{
    public class CreditCardReaderHelper
    {
        /// <summary>
        /// This flag is set only after a successful validation and is never cleared in this class;
        /// once it is true, addChar stops parsing.
        /// </summary>
        public bool line1Ready { get; set; }

        public string line1CCNum { get; set; }
        public string line1Name { get; set; }
        public string line1ExpMonth { get; set; }
        public string line1ExpYear { get; set; }
        public string line1Data { get; set; }
        public string line1String { get; set; }
        public CreditCardHelper.CreditCardType cardType { get; set; }

        public bool errored { get; set; }
        public string errorMessage { get; set; }

        /// <summary>
        /// rawData keeps every character appended, while curLine holds only the text since the last
        /// match and is the text the pattern is tested against.
        /// </summary>
        private string rawData = "";
        private string curLine = "";

        public CreditCardReaderHelper()
        {
            errored = false;
        }

        public void addChar(string x)
        {
            foreach (char c in x)
            {
                rawData += c;
                curLine += c;

                if (line1Ready)
                    return;

                // Groups are 1 number, 2 name, 3 year, 4 month and 5 remaining data; the trailing
                // ? means nothing matches until the end sentinel arrives.
                Regex reLine1 = new Regex("%B(.*)\\^(.*)\\^(\\d\\d)(\\d\\d)(.*)\\?");

                if (reLine1.IsMatch(curLine))
                {
                    // The flag is cleared on each match so that a good swipe following a bad one
                    // no longer reports an error.
                    errored = false;
                    Match m = reLine1.Match(curLine);

                    if (m.Groups.Count == 6)
                    {
                        this.line1CCNum = m.Groups[1].Value;
                        this.line1Name = m.Groups[2].Value;
                        this.line1ExpYear = m.Groups[3].Value;
                        this.line1ExpMonth = m.Groups[4].Value;
                        this.line1Data = m.Groups[5].Value;
                        this.line1String = curLine;

                        CreditCardHelper ccHelper = new CreditCardHelper();
                        ccHelper.ccNumber = this.line1CCNum;
                        ccHelper.ccExpMonth = this.line1ExpMonth;
                        ccHelper.ccExpYear = this.line1ExpYear;
                        var errs = ccHelper.Validate();

                        if (errs.Count == 0)
                        {
                            this.cardType = ccHelper.typeDetected;
                            line1Ready = true;
                            // curLine is also cleared when validation fails, so the next swipe
                            // is matched on its own.
                            curLine = "";
                        }
                        else
                        {
                            errored = true;
                            // Validate stops at its first failure, so this is the only message it
                            // returns.
                            errorMessage = errs[0].message;
                            curLine = "";
                        }
                    }
                }
            }
        }
    }
}
