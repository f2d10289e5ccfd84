/*
 * Returns the savings name, a nullable interest rate and a list of DocumentDto proxy entries.
 */
using System.Collections.Generic;
using DorroVan;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Output.MyProject
{
    public class GetMyProjectInfoOutputData: OutputData
    {
        public string SavingsName { get; set; }
        public decimal? InterestRate { get; set; }
        public List<DocumentDto> DocumentDtOs { get; set; }
    }
}
