/*
 * Posts the request fields through MobileInputWithCredentials, so the three matrix-card values
 * travel in the header beside Input. The reply returns ReferenciaPedido, TipoCartao,
 * DescricaoTipoCartao and MensagemErro, all as strings.
 */
using System;

namespace meltania.Proxies.Cartoes
{
    public class PedidoCartaoDebitoMobileInput : MobileInputWithCredentials<PedidoCartaoDebitoInput> { }

    public class PedidoCartaoDebitoInput
    {
        public string NrConta { get; set; }
        public string NrCliente { get; set; }
        public string NomeNoCartao { get; set; }
        public string BonificacaoPrimeiraAnuidade { get; set; }
        public string BonificacaoAnuidadesSeguintes { get; set; }
        public string TipoDeCartao { get; set; }
        /// <summary>
        /// An Int32 that sits beside the string TipoDeCartao; it reads 0 when never set.
        /// </summary>
        public Int32 TipoCartao { get; set; }
        public string NumeroCartao { get; set; }
        public string Angariador { get; set; }
        public string SubscriptionId { get; set; }
    }

    public class PedidoCartaoDebitoOutput : MethodOutput
    {
        public string ReferenciaPedido { get; set; }
        public string TipoCartao { get; set; }
        public string DescricaoTipoCartao { get; set; }
        public string MensagemErro { get; set; }
    }
}
