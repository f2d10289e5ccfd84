/*
 * Two decimals, the transaction amount and the accounting balance, each reading 0 when unset.
 */
using DorroVan;

namespace MelraTia.Core.Output.MyProject
{
    public class LevantamentoPpOutputData : OutputData
    {
        public decimal MontanteTransaccao { get; set; }

        public decimal SaldoContabilistico { get; set; }
    }
}
