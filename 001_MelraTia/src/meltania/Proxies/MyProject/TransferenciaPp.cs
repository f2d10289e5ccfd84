/*
 * Request and reply shapes: the input holds three strings and a decimal amount in a plain
 * MobileInput envelope, while the reply extends TransactionOutput with many string, decimal and
 * DateTime fields.
 */
using System;

namespace meltania.Proxies.MyProject
{
    public class TransferenciaPpMobileInput : MobileInput<TransferenciaPpInput> { }

    public class TransferenciaPpInput
    {
        public string NrCtaPp { get; set; }
        public decimal Montante { get; set; }
        public string NrCtaContrapartida { get; set; }
        public string IdCanal { get; set; }
    }

    public class TransferenciaPpOutput : TransactionOutput
    {
        public string NrCtaDoAssociada { get; set; }
        /// <summary>
        /// The decimals in this reply are non-nullable, so an unset one reads as 0 and can't be
        /// told apart from a real zero.
        /// </summary>
        public decimal SaldoDisponivel { get; set; }
        public string CodigoProduto { get; set; }
        public decimal TaxaJuro { get; set; }
        public string CodigoRenovacao { get; set; }
        public string CodigoCapitalizacao { get; set; }
        public string CodIrsIrc { get; set; }
        public string PrazoVencimento { get; set; }
        /// <summary>
        /// Both DateTime fields in this reply default to DateTime.MinValue when not set, never to
        /// null.
        /// </summary>
        public DateTime DataVencimento { get; set; }
        public string NomeTitular { get; set; }
        public string LinhaMorada1 { get; set; }
        public string LinhaMorada2 { get; set; }
        public string Localidade { get; set; }
        public string CodigoPostal { get; set; }
        public string Pais { get; set; }
        public string Estado { get; set; }
        public string CodTituloAcademico { get; set; }
        public string MoedaConta { get; set; }
        public decimal SaldoContabilisticoFinal { get; set; }
        public string DescricaoProduto { get; set; }
        public DateTime DataInicio { get; set; }
        public string DescPrazoDeposito { get; set; }
        public string IndConstituicaoReforco { get; set; }
    }
}
