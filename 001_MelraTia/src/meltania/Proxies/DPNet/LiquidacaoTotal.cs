/*
 * Posts ContaDP, a decimal MontanteLiquidacaoTotal, NrDoAssociada and SubscriptionId through
 * MobileInputWithCredentials, with the matrix-card values in the header. The reply extends
 * TransactionOutput, so it carries PmcLogEntryID, name, MessageType and Payload. It adds 26 fields
 * that match LiquidacaoParcialOutput, except that SaldoContabilistico is absent.
 */
using System;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class LiquidacaoTotalMobileInput : MobileInputWithCredentials<LiquidacaoTotalInput> { }

    public class LiquidacaoTotalInput
    {
        public String ContaDP { get; set; }
        /// <summary>
        /// Decimal keeps the amount in exact base-10 form.
        /// </summary>
        public Decimal MontanteLiquidacaoTotal { get; set; }
        public string NrDoAssociada { get; set; }
        public string SubscriptionId { get; set; }
    }

    public class LiquidacaoTotalOutput : TransactionOutput
    {
        /// <summary>
        /// Decimal amounts in this reply read 0 when not set.
        /// </summary>
        public decimal SaldoDisponivel { get; set; }
        public string NrCtaDO { get; set; }
        public string NomeAbrev { get; set; }
        public string LinhaMorada1 { get; set; }
        public string LinhaMorada2 { get; set; }
        public string Localidade { get; set; }
        public string CodigoPostal { get; set; }
        public string Pais { get; set; }
        public string Estado { get; set; }
        public string CodigoProduto { get; set; }
        public decimal TaxaJuro { get; set; }
        /// <summary>
        /// A non-nullable DateTime; an unset value reads DateTime.MinValue, not null.
        /// </summary>
        public DateTime DataAbertura { get; set; }
        public string CodigoRenovacao { get; set; }
        public string CodigoCapitalizacao { get; set; }
        public string CodIRS_IRC { get; set; }
        public string PrazoVencimento { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal JuroLiquido { get; set; }
        public decimal JuroBruto { get; set; }
        public decimal MontantePenalizacao { get; set; }
        public decimal MontanteImposto { get; set; }
        public string NomeCompleto { get; set; }
        public string DescricaoProdutoExtrato { get; set; }
        public string TituloAcademico { get; set; }
        public string MoedaConta { get; set; }
        public string DescricaoProduto { get; set; }
    }
}
