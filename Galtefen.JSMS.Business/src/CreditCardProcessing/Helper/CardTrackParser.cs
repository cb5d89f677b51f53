/*
 * Splits raw magnetic-stripe track 1 and track 2 strings into account number, cardholder name and
 * two-digit expiry year and month using regular expressions. ValidTrack1 or ValidTrack2 is set
 * only when the matching pattern is found. The raw tracks are kept as given so callers can forward
 * them unchanged.
 */
using System;
using System.Text.RegularExpressions;

namespace Galtefen.JSMS.Business.CreditCardProcessing.Helper
{
    public class CardTrackParser
    {
        public bool ValidTrack1 = false;
        public bool ValidTrack2 = false;
        public string Track1PrimaryAccountNumber { get; set; }
        public string Track1CardHolderName { get; set; }
        public int Track1ExpirationYear { get; set; }
        public int Track1ExpirationMonth { get; set; }
        public string Track1 { get; set; }
        public string Track2PrimaryAccountNumber { get; set; }
        public int Track2ExpirationYear { get; set; }
        public int Track2ExpirationMonth { get; set; }
        public string Track2 { get; set; }




        /// <summary>
        /// Only the two flags and the raw tracks are reset on each call. Parsed fields are written
        /// only on a match, so read them only when the matching flag is true.
        /// </summary>
        public void ParseTrackData(string track1, string track2)
        {
            ValidTrack1 = false;
            ValidTrack2 = false;
            Track1 = track1;
            Track2 = track2;

            // Example: B123^SMITH/J^2704101xyz gives account 123, name SMITH/J, year 27 and month
            // 4. The pattern is not anchored, so it can match inside a longer string.
            Regex track1Regex = new Regex(@"B([^\^\W]{0,19})\^([^\^]{2,26})\^(\d{2})(\d{2})\w{3}[^?]+");
            if (track1 != null && track1Regex.IsMatch(track1))
            {
                Match m = track1Regex.Match(track1);
                Track1PrimaryAccountNumber = m.Groups[1].Value.Trim();
                Track1CardHolderName = m.Groups[2].Value.Trim();
                Track1ExpirationYear = int.Parse(m.Groups[3].Value);
                Track1ExpirationMonth = int.Parse(m.Groups[4].Value); ;
                ValidTrack1 = true;
            }
            // Example: 123=2704 gives account 123, year 27 and month 4; the year stays two digits
            // and is not widened to four.
            track1Regex = new Regex(@"([^=^\W]{0,19})=(\d{2})(\d{2})");
            if (track2 != null && track1Regex.IsMatch(track2))
            {
                Match m = track1Regex.Match(track2);
                Track2PrimaryAccountNumber = m.Groups[1].Value.Trim();
                Track2ExpirationYear = int.Parse(m.Groups[2].Value);
                Track2ExpirationMonth = int.Parse(m.Groups[3].Value); ;
                ValidTrack2 = true;
            }
        }
    }
}
