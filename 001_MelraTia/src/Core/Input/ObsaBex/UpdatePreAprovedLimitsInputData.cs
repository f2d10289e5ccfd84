using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    /// <summary>
    /// Input data carrying a single ProposalId as a long.
    /// </summary>
    public class UpdatePreAprovedLimitsInputData : InputData
    {
        public long ProposalId { get; set; }
    }
}
