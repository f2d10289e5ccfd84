/*
 * Submits a proposal from client, account and tax data plus IdSimulation. IdSimulation is a long,
 * the same type as CalculateOutput.IdCalculation. The output returns the new ProposalId as an
 * Int64, which is the same type as long.
 */
using System;
using System.Collections.Generic;

namespace meltania.Proxies.CAPronto
{
    public class CreateProposalMobileInput : MobileInput<CreateProposalInput> { }

    public class CreateProposalInput
    {
        public string ClientNumber { get; set; }
        public long IdSimulation { get; set; }
        public string Nib { get; set; }
        public string TaxNumber { get; set; }
        public string CreditFamily { get; set; }
        public List<Account> Accounts { get; set; }
    }

    public class CreateProposalOutput : MethodOutput
    {
        public Int64 ProposalId { get; set; }
    }
}
