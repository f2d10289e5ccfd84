using System.Collections.Generic;
using AlriTo.Core.Data;
using meltania.Proxies.CAPronto;

namespace MelraTia.Core.Input.ObsaBex
{
    /// <summary>
    /// Input data that ties a proposal to a simulation through IdSimulation, a long. It carries
    /// client, tax and credit-family details and a list of proxy Account objects.
    /// </summary>
    public class CreateProposalInputData : InputData
    {
        public string ClientNumber { get; set; }
        public long IdSimulation { get; set; }
        public string Nib { get; set; }
        public string TaxNumber { get; set; }
        public string CreditFamily { get; set; }
        public List<Account> Accounts { get; set; }
    }
}
