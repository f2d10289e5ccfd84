using System;

namespace DorroVan
{
    /// <summary>
    /// VMUIComponentLabel with a formatter for numbers
    /// </summary>
    public class VMUIComponentFormatedLabel : VMUIComponentLabel
    {
        /// <summary>
        /// Formatter object to apply to the number that will be attributed to .Text
        /// </summary>
        public virtual IFormatProvider Formatter { get; set; }

        /// <summary>
        /// Set text with applied formatter
        /// </summary>
        /// <param name="t">Number to apply the formatting as .toString() and put in .Text</param>
        public virtual void SetText<T>(T t)
        {
            // When a Formatter is set it is applied; otherwise plain ToString is used.
            Text = Formatter != null
            ? string.Format(Formatter, "{0}", t)
            : t.ToString();
        }
    }
}
