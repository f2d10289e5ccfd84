/*
 * Returns the SavingAccountId string and a list of DocumentDto proxy entries.
 */
using System.Collections.Generic;
using DorroVan;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Output.MyProject
{
    public class CreateMyProjectOutputData : OutputData
    {
        public string SavingAccountId { get; set; }
        
        public List<DocumentDto> Documents { get; set; }
    }
}
