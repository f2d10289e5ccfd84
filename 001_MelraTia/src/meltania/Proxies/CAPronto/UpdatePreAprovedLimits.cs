namespace meltania.Proxies.CAPronto
{
    public class UpdatePreAprovedLimitsMobileInput : MethodInputWithCredentialsHeader
    {
        public UpdatePreAprovedLimitsMobileInput()
        {
            Input = new UpdatePreAprovedLimitsInput();
        }

        public UpdatePreAprovedLimitsInput Input { get; set; }
    }

    public class UpdatePreAprovedLimitsInput
    {
        public long ProposalId { get; set; }
    }
}
