using System.Text.RegularExpressions;

namespace DorroVan.ViewModel.UIComponents.UIControls
{
    /// <summary>
    /// Six-field PIN; same joining rule as the four-digit component.
    /// </summary>
    public class VMUICatComponentPIN : VMUIComponent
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

        /// <summary>
        /// PIN 5 input field
        /// </summary>
        public VMUIComponentTextField Pin5 { get; set; }

        /// <summary>
        /// PIN 6 input field
        /// </summary>
        public VMUIComponentTextField Pin6 { get; set; }

        public string InputValue
        {
            get
            {
                // Throws if any field was not assigned, since the fields are never created here.
                return Pin1.InputValue + Pin2.InputValue + Pin3.InputValue + Pin4.InputValue + Pin5.InputValue + Pin6.InputValue;
            }
        }

        public bool IsValidPIN()
        {
            // Valid only when all six fields together hold exactly six digits; an empty field
            // makes it too short.
            Regex regex = new Regex("^[0-9]{6}$"); //checks for only 6 digit entries 
            return regex.IsMatch(InputValue);
        }
    }
}
