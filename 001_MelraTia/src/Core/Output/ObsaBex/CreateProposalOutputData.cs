/*
 * Result carrying one Int64 ProposalId, which is 0 if it is never set.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    public class CreateProposalOutputData : OutputData
    {
        public Int64 ProposalId { get; set; }
    }
}
