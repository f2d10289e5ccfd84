/*
 * Carries a single long ReportInstanceId, which is 0 when the caller does not set it.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// GetExistingPdf.
    /// </summary>
    public class GetExistingPdfInputData : InputData
    {
        public long ReportInstanceId { get; set; }
    }
}
