/*
 * A numeric text field with two modes. In IBAN mode the display is "PT50" plus the national number
 * in space-separated groups, with a 25-character limit. Otherwise there is no formatter and the
 * limit is 11. Setting IsNibTextField switches the formatter and the limit together.
 */
using System.Text.RegularExpressions;

namespace DorroVan
{
    public class VMUIComponentNibTextField : VMUIComponentTextField
    {
        private const int IbanMaxCharacters = 25;
        private const int NotNibMaxCharacters = 11;
        private const string Pt50String = "PT50";

        private bool _isIbanTextField;

        /// <summary>
        /// Determines if this textfield is a IBAN textfield
        /// </summary>
        public bool IsNibTextField
        {
            get
            {
                return _isIbanTextField;
            }
            set
            {
                _isIbanTextField = value;

                if (_isIbanTextField)
                {
                    OutputFormatter = StringToIbanFormat;
                    MaxCharacters = IbanMaxCharacters;
                }
                else
                {
                    OutputFormatter = null;
                    MaxCharacters = NotNibMaxCharacters;
                }
            }
        }

        public VMUIComponentNibTextField(bool isNibTextField)
        {
            IsNibTextField = isNibTextField;

            KeyboardType = KeyboardInputType.Number;
        }

        public override string InputValue
        {
            get => _inputValue;
            set
            {
                // Outside IBAN mode, or for values shorter than 4 characters, input takes the base
                // path: restricted characters are stripped, then the formatter or the raw text is
                // used.
                if (!_isIbanTextField || value.Length < 4)
                {
                    base.InputValue = value;
                    return;
                }
    
                // This path skips the base restricted-character filter. A null formatter result
                // keeps the previous Text.
                _inputValue = value;
                Text = OutputFormatter != null 
                    ? OutputFormatter(value) != null ? OutputFormatter(value) : Text
                    : value;
            }
        }

        private string StringToIbanFormat(string input)
        {
            input = RemoveWhitespaces(input);

            // When the prefix is missing, a value of NIB_LENGTH characters gets "PT50" prepended.
            // Any other length is replaced by "PT50" alone. The new value is written back through
            // InputValue. That inner call sees the prefix, so it does not come back here.
            if (!input.StartsWith(Pt50String))
            {
                if (input.Length == VMValidations.NIB_LENGTH)
                {
                    input = Pt50String + input;
                } else
                {
                    input = Pt50String;
                }
                InputValue = input;
            }

            // Each insert lengthens the string by one, so the positions 4, 9, 14 and so on make
            // groups of four. For example, "PT5012345" becomes "PT50 12345", then "PT50 1234 5".
            if (input.Length >= 4) {
                input = input.Insert(4, " ");
            }
            if (input.Length >= 9) {
                input = input.Insert(9, " ");
            }
            if (input.Length >= 14) {
                input = input.Insert(14, " ");
            }
            if (input.Length >= 19) {
                input = input.Insert(19, " ");
            }
            if (input.Length >= 24) {
                input = input.Insert(24, " ");
            }
            if (input.Length >= 29) {
                input = input.Insert(29, " ");
            }

            return input;
        }

        private string RemoveWhitespaces(string str)
        {
            // This removes every run of whitespace. Spaces from an earlier formatting pass
            // therefore do not pile up when formatted text comes back in.
            return Regex.Replace(str, @"\s+", "");
        }
    }
}
