/*
 * Result derived from OutputData that holds account detail fields. Unset strings stay null and
 * unset decimals read 0. None of the DateTime fields is nullable, so each one falls back to
 * DateTime.MinValue when it is not filled.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    public class ConsultaContaDetalhe_CCO_PorAdesaoParticularOutputData : OutputData
    {
        public string NrConta { get; set; }

        public string Classe { get; set; }

        public string Grupo { get; set; }

        public string Produto { get; set; }

        public string DescricaoProduto { get; set; }

        public string Balcao { get; set; }

        public string DescricaoBalcao { get; set; }

        public decimal LimiteEmprestimo { get; set; }

        /// <summary>
        /// DataProximaPrestacao is a plain DateTime, so a missing date cannot be told apart from
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DataProximaPrestacao { get; set; }

        public decimal ValorProximaPrestacao { get; set; }

        public string NrContaAssociada { get; set; }

        public DateTime DataConstituicao { get; set; }

        public DateTime DataVencimento { get; set; }

        /// <summary>
        /// Prazo is a String, unlike the DateTime date fields beside it, so its value is kept as
        /// text and not as a number or date.
        /// </summary>
        public String Prazo { get; set; }

        public string FrequenciaPagamento { get; set; }

        public decimal TaxaJuro { get; set; }

        public decimal MontanteDivida { get; set; }

        public string Aceitante { get; set; }

        public string Familia { get; set; }

        public string Destino { get; set; }
    }
}
