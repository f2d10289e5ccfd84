using System.Text.RegularExpressions;

namespace DorroVan
{
    /// <summary>
    /// Four single-digit fields whose joined values form the PIN.
    /// </summary>
    public class VMUIComponentPIN : VMUIComponent
    {
        /// <summary>
        /// Title label component
        /// </summary>
        public VMUIComponentLabel Title { get; set; }

        /// <summary>
        /// PIN 1 input field
        /// </summary>
        public VMUIComponentTextField Pin1 { get; set; }

        /// <summary>
        /// PIN 2 input field
        /// </summary>
        public VMUIComponentTextField Pin2 { get; set; }

        /// <summary>
        /// PIN 3 input field
        /// </summary>
        public VMUIComponentTextField Pin3 { get; set; }

        /// <summary>
        /// PIN 4 input field
        /// </summary>
        public VMUIComponentTextField Pin4 { get; set; }

        public string InputValue
        {
            get
            {
                // Throws if any field was not assigned, since the fields are never created here.
                return Pin1.InputValue + Pin2.InputValue + Pin3.InputValue + Pin4.InputValue;
            }
        }

        public bool IsValidPIN()
        {
            // Valid only when all four fields together hold exactly four digits; empty or null
            // fields make it too short.
            Regex regex = new Regex("^[0-9]{4}$"); //checks for only 4 digit entries
            return regex.IsMatch(InputValue);
        }
    }
}
