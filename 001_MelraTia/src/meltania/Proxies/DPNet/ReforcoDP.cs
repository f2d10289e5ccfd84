/*
 * Wraps MelraTia.Core.ReforcoDPInput, a type from another namespace, in plain MobileInput, so no
 * matrix-card values are sent. The reply extends MethodOutput rather than TransactionOutput, so it
 * has no PmcLogEntryID, MessageType or Payload. Its 24 fields hold amounts as decimal and dates as
 * DateTime.
 */
using System;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class ReforcoDPMobileInput : MobileInput<MelraTia.Core.ReforcoDPInput> { }

    public class ReforcoDPOutput : MethodOutput
    {
        public decimal SaldoDisponivel { get; set; }
        public string NrCtaDO { get; set; }
        public string CodigoProduto { get; set; }
        public decimal TaxaJuro { get; set; }
        public DateTime DataAbertura { get; set; }
        public string CodigoRenovacao { get; set; }
        public string CodigoCapitalizacao { get; set; }
        public string CodIRS_IRC { get; set; }
        public string PrazoVencimento { get; set; }
        public DateTime DataVencimento { get; set; }
        public string NomeTitular { get; set; }
        public string NrContaDOAssociada { get; set; }
        public decimal SaldoContabilisticoFinal { get; set; }
        public string LinhaMorada1 { get; set; }
        public string LinhaMorada2 { get; set; }
        public string Localidade { get; set; }
        public string CodigoPostal { get; set; }
        public string Pais { get; set; }
        public string Estado { get; set; }
        public string MoedaConta { get; set; }
        public string DescricaoProduto { get; set; }
        /// <summary>
        /// DataInicio, like DataAbertura and DataVencimento, is a DateTime that reads
        /// DateTime.MinValue when not set.
        /// </summary>
        public DateTime DataInicio { get; set; }
        public string FrequenciaPagamentoJuros { get; set; }
        public string FrequenciaRevisaoTaxa { get; set; }
    }
}
