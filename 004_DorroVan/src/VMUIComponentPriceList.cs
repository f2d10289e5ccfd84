/*
 * Holds the labels of a price breakdown and a flag for whether the price is free. The labels are a
 * title, commission, tax and total, each with title and value, plus a note. The constructor
 * creates every label, so SetPrices and SetFree can write Text directly. SetPrices fills the three
 * values and clears IsFree. SetFree replaces the title and note and sets IsFree.
 */
namespace DorroVan
{
    /// <summary>
    /// A composition component that shows the fields necessary to show a price list to the client
    /// </summary>
    public class VMUIComponentPriceList : VMUIComponent
    {

        public VMUIComponentLabel TitleLabel { get; set; }

        public VMUIComponentLabel ComissionTitleLabel { get; set; }
        public VMUIComponentLabel ComissionValueLabel { get; set; }

        /// <summary>
        /// Label to show the title for the tax
        /// </summary>
        public VMUIComponentLabel TaxTitleLabel { get; set; }
        public VMUIComponentLabel TaxValueLabel { get; set; }

        public VMUIComponentLabel TotalTitleLabel { get; set; }
        public VMUIComponentLabel TotalValueLabel { get; set; }

        public VMUIComponentLabel NoteLabel { get; set; }

        public bool IsFree { get; set; }

        /// <summary>
        /// Every optional argument defaults to an empty string. A list built from only a title and
        /// a note has empty commission, tax and total labels.
        /// </summary>
        public VMUIComponentPriceList(string title, string note, string comissionTitle = "",
            string taxTitle = "", string totalTitle = "",
            string comissionValue = "", string taxValue = "", string totalValue = "")
        {
            TitleLabel = new VMUIComponentLabel { Text = title };
            ComissionTitleLabel = new VMUIComponentLabel { Text = comissionTitle };
            ComissionValueLabel = new VMUIComponentLabel { Text = comissionValue };

            TaxTitleLabel = new VMUIComponentLabel { Text = taxTitle };
            TaxValueLabel = new VMUIComponentLabel { Text = taxValue };

            TotalTitleLabel = new VMUIComponentLabel { Text = totalTitle };
            TotalValueLabel = new VMUIComponentLabel { Text = totalValue };

            NoteLabel = new VMUIComponentLabel { Text = note };
        }

        public void SetPrices(string comissionValue, string taxValue, string totalValue)
        {
            ComissionValueLabel.Text = comissionValue;
            TaxValueLabel.Text = taxValue;
            TotalValueLabel.Text = totalValue;

            // The value setters only write Text; this flag is the only state they change besides
            // the labels.
            IsFree = false;
        }

        /// <summary>
        /// The commission, tax and total labels keep their earlier text here. A later SetPrices
        /// does not restore the title or the note.
        /// </summary>
        public void SetFree(string title, string note)
        {
            TitleLabel.Text = title;
            NoteLabel.Text = note;

            IsFree = true;
        }
    }
}
