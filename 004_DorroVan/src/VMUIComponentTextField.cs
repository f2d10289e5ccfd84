/*
 * The base text-input component. It keeps the raw typed value apart from the displayed Text, which
 * comes from an optional OutputFormatter. Its events let the view react to text updates, changes,
 * filling and focus requests. The InputValue setter is the common path: it strips restricted
 * characters, computes Text, and raises UpdateTextEvent when stripping changed the value.
 * Subclasses change OutputFormatter and MaxCharacters, or override InputValue.
 */
using System;
using System.Text;

namespace DorroVan
{
    public class VMUIComponentTextField : VMUIComponent
    {
        public event Action UpdateTextEvent;
        public event Action TextChangedEvent;
        public event Action Filled;
        public event Action FocusRequested;

        public Action MaxCharactersReached { get; set; }

        public string PlaceHolder { get; set; }
        public VMColor PlaceHolderColor { get; set; }
        public int MaxCharacters { get; set; }

        public KeyboardInputType KeyboardType { get; set; }

        public Action UpdateTextOnClear;

        public OutputFormatter OutputFormatter;

        protected string _inputValue;

        public bool Enable { get; set; }

        public VMUIComponentTextField()
        {
            Enable = true;
        }

        public virtual void UpdateText()
        {
            UpdateTextEvent?.Invoke();
        }

        public void DidFill()
        {
            Filled?.Invoke();
        }

        public void TextChanged()
        {
            TextChangedEvent?.Invoke();
        }

        public void NeedsFocus()
        {
            FocusRequested?.Invoke();
        }

        public virtual string InputValue
        {
            get => _inputValue;
            set
            {
                _inputValue =  ReplaceRestrictedChars(value);

                // A formatter that returns null leaves the previous Text in place. The amount
                // field relies on this for input it cannot parse.
                Text = OutputFormatter != null
                    ? OutputFormatter(_inputValue) ?? Text
                    : _inputValue;
                
                // The view is told to refresh only when a restricted character was removed. That
                // keeps what the user sees in line with the stored value.
                if (_inputValue != value)
                {
                    UpdateText();
                }
            }
        }

        public void SetInputValueAmount(string amountStr)
        {
            // Decimal separators are removed so the digits read as cents. For example, "12,50"
            // becomes "1250". A value such as "12,5" becomes "125".
            amountStr = amountStr.Replace(",", string.Empty).Replace(".", string.Empty);
            InputValue = amountStr;
        }

        public void SetInputValueAmount(decimal number) => SetInputValueAmount((double)number);

        /// <summary>
        /// Commas and dots are removed from the text of whatever
        /// VMFormatter.AmountWithoutCurrencyChar returns.
        /// </summary>
        public void SetInputValueAmount(double amount) => InputValue = VMFormatter.AmountWithoutCurrencyChar(amount).ToString().Replace(",", string.Empty).Replace(".", string.Empty);

        private string ReplaceRestrictedChars(string value)
        {
            // Null, empty or whitespace-only values are returned unchanged and never reach the
            // StringBuilder.
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            var result = new StringBuilder(value)
                .Replace("|", string.Empty)
                .Replace("\"", string.Empty)
                .Replace("\\", string.Empty)
                .Replace("#", string.Empty)
                .Replace("~", string.Empty)
                .Replace("&", string.Empty)
                .Replace("<", string.Empty)
                .Replace(">", string.Empty)
                .Replace("\t", string.Empty)
                .Replace("\n", string.Empty)
                .ToString();

            return value == result ? value : result;
        }
    }
}
