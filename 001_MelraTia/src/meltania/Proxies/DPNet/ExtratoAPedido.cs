/*
 * Posts an NrConta with DataInicio, DataFim, NrMaximoRegistos and several string fields through
 * MobileInput. The reply returns a ClienteDetalhe, an array of MovimentoDetalhe and a MORE string.
 */
using System;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class ExtratoAPedidoMobileInput : MobileInput<ExtratoAPedidoInput> { }

    public class ExtratoAPedidoInput
    {
        public string NrConta { get; set; }
        public int NrMaximoRegistos { get; set; }
        public string NrExtrato { get; set; }
        public DateTime DataInicio { get; set; }
        public DateTime DataFim { get; set; }
        /// <summary>
        /// An int rather than a bool, so any value can be sent; it reads 0 when not set.
        /// </summary>
        public int BloquearConta { get; set; }
        public string SEQ { get; set; }
        public string Saldo { get; set; }
        public string CodTransaccaoLocal { get; set; }
        public string CodBalcao { get; set; }
        public string SubscriptionId { get; set; }
    }

    public class ExtratoAPedidoOutput : MethodOutput
    {
        public ClienteDetalhe Cliente { get; set; }
        public MovimentoDetalhe[] Movimentos { get; set; }
        public string MORE { get; set; }
    }
}
