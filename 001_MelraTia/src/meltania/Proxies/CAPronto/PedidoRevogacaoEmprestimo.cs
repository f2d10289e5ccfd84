/*
 * Request and response for a revocation, placed in separate namespaces. The output lives in
 * AlriTo.Core.Models and derives from TransactionOutput rather than MethodOutput. It repeats the
 * first three properties of SimulacaoTrnCreditoOutput but holds its items in
 * ElementoRevogacaoCollection rather than List<Elemento>.
 */
using System;
using meltania.Proxies;
using MelraTia.Core.Output.ObsaBex;

namespace meltania.Proxies.CAPronto
{
    public class PedidoRevogacaoEmprestimoMobileInput : MobileInput<PedidoRevogacaoEmprestimoInput> { }

    public class PedidoRevogacaoEmprestimoInput
    {
        public string NrContaEmprestimo { get; set; }
        public string Opcao { get; set; }
        public DateTime DataOperacao { get; set; }
        public decimal Montante { get; set; }
    }
}

namespace AlriTo.Core.Models
{
    public class PedidoRevogacaoEmprestimoOutput : TransactionOutput
    {
        public string TipoPagamento { get; set; }
        public DateTime DataTransaccao { get; set; }
        public decimal Montante { get; set; }
        public ElementoRevogacaoCollection ListaElementos { get; set; }
    }
}
