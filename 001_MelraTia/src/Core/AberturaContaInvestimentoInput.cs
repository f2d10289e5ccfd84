/*
 * Transaction detail data adding SubscriptionId and NrContaDO string fields.
 */
using DorroVan;

namespace MelraTia.Core
{
    public class AberturaContaInvestimentoInput : TransactionDetailData
    {
        public string SubscriptionId;
        public string NrContaDO;
    }
}
