/*
 * Holds three read flags that start false and three strings that start null. Setting a string does
 * not set its matching flag.
 */
namespace MelraTia.Core.Application.DPNet
{
    public class DpNetDocCache
    {
        public bool FINPdfRead { get; set; } = false;
        public bool CGPdfRead { get; set; } = false;
        public bool FIDPdfRead { get; set; } = false;

        public string FINPdf { get; set; }
        public string CGPdf { get; set; }
        public string FIDPdf { get; set; }
    }
}
