using Galtefen.JSMS.Business.Interfaces.Common;

namespace Galtefen.JSMS.Business.Services
{
    public sealed class CardValidator
    {
        private CardValidator()
        {
        }

        public static bool Validate(CreditCardType creditCardType, string cardNumber)
        {
            byte[] validatedCard = new byte[16];
            int usedLength = 0;

            // Check each character in the string and make sure each is
            //  a valid Digit and the string doesn't contain more than
            //  16 digits.
            for (int charIdx = 0; charIdx < cardNumber.Length; charIdx++)
            {
                if (char.IsDigit(cardNumber, charIdx))
                {
                    if (usedLength == 16)
                        // Card Number is too long
                        return false;

                    // Card number currently valid, so add the digit to our
                    //  byte array and update the used length.
                    validatedCard[usedLength++] = byte.Parse(cardNumber[charIdx].ToString());
                }
            }

            switch (creditCardType)
            {
                case CreditCardType.MasterCard:
                    // If length is not 16, it's invalid for MasterCard
                    if (usedLength != 16)
                        return false;

                    // first digit should be '5'
                    if ((validatedCard[0] != 5) ||
                        (validatedCard[1] == 0) || (validatedCard[1] > 5))
                        return false;

                    break;

                case CreditCardType.BankCard:
                    // If length is not 16, it's invalid for BankCard
                    if (usedLength != 16)
                        return false;

                    // first three digits should be '560' or '561'
                    if ((validatedCard[0] != 5) || (validatedCard[1] != 6) ||
                        (validatedCard[2] > 1))
                        return false;

                    break;

                case CreditCardType.Visa:
                    // If Length is not 13 or 16, it's not valid
                    if ((usedLength != 16) && (usedLength != 13))
                        return false;

                    // first digit should be '4'
                    if ((validatedCard[0] != 4))
                        return false;

                    break;

                case CreditCardType.AmericanExpress:
                    // If Length is not 15, it's not valid
                    if (usedLength != 15)
                        return false;

                    // first two digits should be 34 or 37
                    if ((validatedCard[0] != 3) || ((validatedCard[1] != 4) &&
                        (validatedCard[1] != 7)))
                        return false;

                    break;

                case CreditCardType.Discover:
                    // If length is not 16, it's invalid for Discover
                    if (usedLength != 16)
                        return false;

                    // first four digits should be '6011'
                    if ((validatedCard[0] != 6) || (validatedCard[1] != 0) ||
                        (validatedCard[2] != 1) || (validatedCard[3] != 1))
                        return false;

                    break;

                case CreditCardType.DinersClub:
                    // If length is not 14, it's invalid for DinersClub
                    if (usedLength != 14)
                        return false;

                    // first digits should be 300-305, 36 or 38
                    if ((validatedCard[0] != 3) ||
                        ((validatedCard[1] != 0) && (validatedCard[1] != 6) && (validatedCard[1] != 8)) ||
                        ((validatedCard[1] == 0) && (validatedCard[2] > 5)))
                        return false;

                    break;

                case CreditCardType.JCB:
                    // If Length is not 15 or 16, it's not valid
                    if ((usedLength != 16) && (usedLength != 15))
                        return false;

                    // first two digits should be 35
                    if ((validatedCard[0] != 3) || (validatedCard[1] != 5))
                        return false;

                    break;
            }

            int sum = 0;
            // If we get here, we're done checking the number since it matches
            //  one of the number types. Now we just need to check it against
            //  the checksum routine.
            for (int curNum = usedLength - 1; curNum >= 0; curNum--)
            {
                if ((curNum % 2) == (usedLength % 2))
                {
                    int curSum = validatedCard[curNum] * 2;
                    sum += (curSum / 10) + (curSum % 10);
                }
                else
                    sum += validatedCard[curNum];
            }

            return ((sum % 10) == 0);
        }
    }
}
