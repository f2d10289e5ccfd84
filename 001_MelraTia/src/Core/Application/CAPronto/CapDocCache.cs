namespace MelraTia.Core.Application.CAPronto
{
    /// <summary>
    /// Helper class for CAP Docs
    /// </summary>
    public class CapDocCache
    {
        /// <summary>
        /// Both flags are set by the UI once the matching document has been read.
        /// </summary>
        public bool PHFINPdfRead { get; set; }

        public bool CHFINPdfRead { get; set; }
    }
}
