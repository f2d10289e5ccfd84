/*
 * Credential-wrapped request holding only a long ProposalId, the same type as
 * CreateProposalOutput.ProposalId.
 */
namespace meltania.Proxies.CAPronto
{
    public class UpdatePreAprovedLimitsMobileInput : MobileInputWithCredentials<UpdatePreAprovedLimitsInput> { }

    public class UpdatePreAprovedLimitsInput
    {
        public long ProposalId { get; set; }
    }
}
