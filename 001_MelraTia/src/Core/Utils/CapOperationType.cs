/*
 * Names the kinds of cap operation, with NONE as the default zero value.
 */
namespace MelraTia.Core.Utils
{
    public enum CapOperationType
    {
        NONE,
        LIQUIDACAO,
        AMORTIZACAO,
        PAGAMENTO_PRESTACAO,
        REVOGACAO
    }
}
