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
            // Both branches call plain ToString, so Formatter currently has no effect on the text.
            Text = Formatter != null
            ? t.ToString()
            : t.ToString();
        }
    }
}
