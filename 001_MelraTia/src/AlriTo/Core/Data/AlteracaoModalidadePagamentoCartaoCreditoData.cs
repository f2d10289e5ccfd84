/*
 * Input data for a credit card account: the card account number and the chosen payment mode, as
 * strings.
 */
namespace AlriTo.Core.Data
{
    public class AlteracaoModalidadePagamentoCartaoCreditoData : InputData
    {
        public string NrContaCartao;

        public string ModalidadePagamento;
    }
}
