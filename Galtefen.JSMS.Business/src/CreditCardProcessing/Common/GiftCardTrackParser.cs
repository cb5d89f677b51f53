/*
 * Accepts a gift card serial only from track 2, and only when it is exactly 16 characters and
 * passes the Luhn check; otherwise, including when track 2 is blank, it throws, and tracks 1 and 3
 * are not read.
 */
using Galtefen.JSMS.Business.Helpers.Framework;
using System;

namespace Galtefen.JSMS.Business.CreditCardProcessing.Common
{
    public class GiftCardTrackParser
    {
        public static string ExtractGiftCardSerial(string track1, string track2, string track3)
        {
            if (!string.IsNullOrWhiteSpace(track2))
            {
                if (track2.Length == 16)
                {
                    if (CreditCardHelper.PassesLuhnTest(track2))
                    {
                        return track2;
                    }
                }
            }
            throw new Exception("Invalid Card Number");
        }

    }
}
