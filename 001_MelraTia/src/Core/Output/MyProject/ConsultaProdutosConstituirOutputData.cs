/*
 * Carries a list of ConsultaProdutosConstituirProdutoDto proxy entries plus a Dummy string; the
 * list is null until set.
 */
using System.Collections.Generic;
using meltania.Proxies.MyProject;
using DorroVan;

namespace MelraTia.Core.Output.MyProject
{
    public class ConsultaProdutosConstituirOutputData : OutputData
	{
		public string Dummy { get; set; }

        public List<ConsultaProdutosConstituirProdutoDto> ListaProdutos { get; set; }


    }
}
