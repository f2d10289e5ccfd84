/*
 * String extension methods that answer yes or no on whether a value fits an expected format: an
 * email pattern, several fixed-length digit codes, a 21-digit number ending in two mod-97 check
 * digits, and a 9-digit number ending in a mod-11 check digit. The IBAN-style checks strip a
 * 4-character prefix and reuse the 21-digit check. Most methods return false for null or empty
 * input, but IsValidCAAccount and IsValidIBAN require a non-null string.
 */
using System.Text.RegularExpressions;

namespace DorroVan
{
    public static class VMValidations
    {
        #region Constants

        public const int NIB_LENGTH = 21;
        public const int IbanLength = 25;
        public const int CA_ACCOUNT_NUMBER_LENGTH = 11;

        #endregion Constants

        #region Public Methods

        public static bool IsValidEmail(this string email)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(
                email, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\s*\Z",
                RegexOptions.IgnoreCase
            );
        }

        public static bool IsValidCAAccount(this string account)
        {
            return account.Length == CA_ACCOUNT_NUMBER_LENGTH;
        }

        public static bool IsValidCAIBAN(this string caIban)
        {
            // A 25-character value loses its first four characters, leaving 21; a value of any
            // other length must already be exactly 21 characters.
            if (caIban != null && caIban.Length == IbanLength)
            {
                caIban = caIban.Remove(0, 4);
            }

            if (caIban == null || caIban.Length != NIB_LENGTH)
                return false;

            if (!caIban.IsValidNIB())
                return false;

            // Beyond a valid check pair, the first four digits must be "0045".
            return caIban.Substring(0, 4) == "0045";
        }

        public static bool IsValidNIB(this string nib)
        {
            var regex = new Regex("^\\d{21}$");
            if (string.IsNullOrEmpty(nib) || !regex.IsMatch(nib))
                return false;

            var control = 0;

            // Horner-style reduction over the first 19 digits: each step adds a digit and then
            // multiplies by 10, so after the loop control equals (those 19 digits × 10) mod 97.
            for (var i = 0; i < 19; i++)
            {
                control += System.Convert.ToInt32(nib[i].ToString());
                control *= 10;
                control %= 97;
            }

            // One more factor of 10 gives (digits × 100) mod 97, so the expected check lies
            // between 1 and 98; if the remainder is 0, the check is 98.
            control = 98 - ((control * 10) % 97);

            // The last two characters must equal the check padded to two digits, for example "05".
            return nib.Substring(19).Equals(control.ToString("00"));
        }

        public static bool IsValidIBAN(this string iban)
        {
            // Requires at least four characters, otherwise Substring throws; passes only when what
            // remains is a valid 21-digit number.
            return iban.Substring(4).IsValidNIB();
        }

        public static bool IsValidEntity(this string entity)
        {
            var regex = new Regex("^\\d{5}$");
            return (!string.IsNullOrEmpty(entity) && regex.IsMatch(entity));
        }

        public static bool IsValidReference(this string reference)
        {
            var regex = new Regex("^\\d{9}$");
            return (!string.IsNullOrEmpty(reference) && regex.IsMatch(reference));
        }

        public static bool IsValid11Reference(this string reference)
        {
            var regex = new Regex("^\\d{11}$");
            return (!string.IsNullOrEmpty(reference) && regex.IsMatch(reference));
        }

        public static bool IsValid9To11Reference(this string reference)
        {
            var regex = new Regex("^\\d{9,11}$");
            return (!string.IsNullOrEmpty(reference) && regex.IsMatch(reference));
        }

        public static bool IsValidSocialSecurityId(this string socialSecurityId)
        {
            var regex = new Regex("^\\d{11}$");
            return (!string.IsNullOrEmpty(socialSecurityId) && regex.IsMatch(socialSecurityId));
        }

        public static bool IsValidPhoneNumber(this string phoneNumber)
        {
            var regex = new Regex("^\\d{9}$");
            return (!string.IsNullOrEmpty(phoneNumber) && regex.IsMatch(phoneNumber));
        }

        public static bool IsValidNif(this string nif)
        {
            if (nif.IsNullOrEmpty() || nif.Length != 9)
            {
                return false;
            }

            var nbCheck = false;

            var split = new string[9];

            var firstDigit = "";
            var result = 0;
            var finalResult = 0L;
            for (var i = 0; i < nif.Length; i++)
            {
                // Non-digit characters make the value invalid.
                if (nif[i] < '0' || nif[i] > '9')
                    return false;
                split[i] = System.Convert.ToString(nif[i]);
            }
            if (nif.Length == 9)
            {
                firstDigit = split[0];

                // Only these leading digits are accepted; any other first digit fails without
                // computing a check.
                if (split[0] == "1" || split[0] == "2" || split[0] == "5" || split[0] == "6" || split[0] == "9")
                {
                    finalResult = System.Convert.ToInt32(firstDigit) * 9;

                    result = 2;

                    // Digits two to eight get weights 8 down to 2; with the first digit weighted
                    // 9, "123456789" sums to 156, and 156 mod 11 = 2.
                    while (!(result > 8))
                    {
                        finalResult += System.Convert.ToInt32(split[result - 1]) * (10 - result);
                        result += 1;
                    }
                    // 11 minus the remainder gives the check, so 2 gives 9, which matches the last
                    // digit of "123456789".
                    finalResult = 11 - (finalResult % 11);

                    // Remainders 0 and 1 would give 11 and 10, and both map to a check digit of 0.
                    if (!(finalResult < 10))
                        finalResult = 0;

                    if (finalResult == System.Convert.ToInt32(split[8]))
                        nbCheck = true;
                    else nbCheck = false;
                }
                else nbCheck = false;
            }
            else nbCheck = false;

            return nbCheck;
        }

        /// <summary>
        /// If a string can be cast to an int (true) or not (false)
        /// </summary>
        public static bool IsValidInt(this string integer)
        {
            int result; //result saved here.           
            // Uses the current culture and the default integer style, so a sign and surrounding
            // whitespace are accepted.
            return int.TryParse(integer, out result);
        }

        public static bool IsValidDouble(this string number)
        {
            double result; //result saved here.           
            // Parsed with the current culture, so the decimal separator that is accepted depends
            // on it.
            return double.TryParse(number, out result);
        }

        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        #endregion Public Methods
    }
}
