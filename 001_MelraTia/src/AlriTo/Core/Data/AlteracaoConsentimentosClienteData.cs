/*
 * Input data naming a client and two boolean consent choices, both false unless set.
 */
namespace AlriTo.Core.Data
{
    public class AlteracaoConsentimentosClienteData : InputData
    {

        public string NrCliente { get; set; }
        public bool ProdutosNaoSimilares { get; set; }
        public bool ProdutosDeTerceiros { get; set; }
    }
}
