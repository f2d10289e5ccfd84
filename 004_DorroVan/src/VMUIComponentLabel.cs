namespace DorroVan
{
    /// <summary>
    /// Label settings; NumberOfLines only matters when ForceNumberOfLines is true.
    /// </summary>
    public class VMUIComponentLabel : VMUIComponent
    {
        /// <summary>
        /// if set to true , the number of lines displayed will be the NumberOfLines property
        /// </summary>
        public bool ForceNumberOfLines { get; set; }

        /// <summary>
        /// Property that identifies the number of lines of the label
        /// </summary>
        public int NumberOfLines { get; set; }

        public EntryDetailType Type { get; set; }

        /// <summary>
        /// Property to identify if label should wrap text on word-breakpoints.
        /// </summary>
        public bool WordBreak { get; set; }
    }
}
