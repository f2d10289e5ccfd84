/*
 * Posts an empty Input and receives a List of ConsultaProdutosConstituirProdutoDto beside a Dummy
 * string.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class ConsultaProdutosConstituirMobileInput : MobileInput<ConsultaProdutosConstituirInput> { }

    public class ConsultaProdutosConstituirInput
    {
    }

    public class ConsultaProdutosConstituirOutput : MethodOutput
    {
        public string Dummy { get; set; }
        public List<ConsultaProdutosConstituirProdutoDto> ListaProdutos { get; set; }
    }
}
