/*
 * Transaction detail data wrapping one ResgateFundosInvestimento object in INPUT.
 */
using DorroVan;

namespace MelraTia.Core
{
    public class ResgateFundosInvestimentoInput : TransactionDetailData
    {
        public ResgateFundosInvestimento INPUT;
    }
}
