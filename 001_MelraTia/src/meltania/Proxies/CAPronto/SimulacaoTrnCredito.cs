/*
 * Simulates a transaction for an account, option, date and amount. The output returns the payment
 * type, transaction date, amount and a list of Elemento items.
 */
using System;
using System.Collections.Generic;
using AlriTo.Core.Framework.Proxies.ObsaBex;

namespace meltania.Proxies.CAPronto
{
    public class SimulacaoTrnCreditoMobileInput : MobileInput<SimulacaoTrnCreditoInput> { }

    public class SimulacaoTrnCreditoInput
    {
        public string NrConta { get; set; }
        public string Opcao { get; set; }
        public DateTime DataOperacao { get; set; }
        public decimal Montante { get; set; }
    }

    public class SimulacaoTrnCreditoOutput : MethodOutput
    {
        public string TipoPagamento { get; set; }
        public DateTime DataTransaccao { get; set; }
        public decimal Montante { get; set; }
        public List<Elemento> ListaElementos { get; set; }
    }
}
