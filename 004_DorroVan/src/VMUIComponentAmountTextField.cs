/*
 * A numeric text field for amounts typed in cents. Leading zeros are dropped from the input, and
 * the displayed Text divides the digits by 100 before formatting.
 */
using System;
namespace DorroVan
{
    public class VMUIComponentAmountTextField : VMUIComponentTextField
    {
        public override string InputValue
        {
            get
            {
                return base.InputValue;
            }
            set
            {
                //Removes leading 0's
                //Ex: for the value 01, returns 1
                var valueWithoutLeadingZeros = value.TrimStart('0');
                base.InputValue = valueWithoutLeadingZeros;
            }
        }

        public VMUIComponentAmountTextField(string placeholder) 
        {
            PlaceHolder = placeholder;

            OutputFormatter = StringToAmountFormat;

            KeyboardType = KeyboardInputType.Number;
        }

        private string StringToAmountFormat(string amount)
        {
            var formatted = "";
            if (amount == "") return "";

            try
            {
                // For example, "1250" parses to 1250, then 12.50 is passed to
                // VMFormatter.ToAmountFormat.
                formatted = VMFormatter.ToAmountFormat(decimal.Parse(amount) / 100);
            }
            catch (Exception)
            {
                // A null result makes the base InputValue setter keep the previous Text.
                return null;
            }

            return formatted;
        }
    }
}
