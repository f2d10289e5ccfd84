/*
 * Input data holding only the card account number.
 */
namespace AlriTo.Core.Data
{
    public class CartaoCreditoData : InputData
    {
        public string NrContaCartao;
    }
}
