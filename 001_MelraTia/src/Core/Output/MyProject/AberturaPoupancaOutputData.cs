/*
 * Returns only the NrContaDepositoPrazo string on top of OutputData.
 */
using DorroVan;

namespace MelraTia.Core.Output.MyProject
{
    public class AberturaPoupancaOutputData : OutputData
    {
        public string NrContaDepositoPrazo { get; set; }
    }
}
