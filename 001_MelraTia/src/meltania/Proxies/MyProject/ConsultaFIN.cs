/*
 * Posts NrDOAssociada, Produto, NrUnidades, TipoPrazo, Renovacao and NrContaDepositoPrazo through
 * MobileInput and receives a flat record. Every reply field except TaxaFixa is a string, amounts
 * and dates included, so callers must parse any value they compute with. TaxaFixa is a List of the
 * nested TaxaFixaLista, whose three fields are strings as well.
 */
using System;
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class ConsultaFINMobileInput : MobileInput<ConsultaFINInput> { }

    public class ConsultaFINInput
    {
        public string NrDOAssociada { get; set; }
        public string Produto { get; set; }
        /// <summary>
        /// An Int32 count that reads 0 when not set, unlike the string fields around it.
        /// </summary>
        public Int32 NrUnidades { get; set; }
        public string TipoPrazo { get; set; }
        public string Renovacao { get; set; }
        public string NrContaDepositoPrazo { get; set; }
    }

    public class ConsultaFINOutput : MethodOutput
    {
        public string Produto { get; set; }
        public string DescritivoProduto { get; set; }
        public string NomeCliente { get; set; }
        public string NrCliente { get; set; }
        public string NrConta { get; set; }
        public string Prazo { get; set; }
        /// <summary>
        /// Dates arrive as strings here, unlike the DateTime fields of ConsultaCompletaOutput.
        /// </summary>
        public string DataInicio { get; set; }
        public string DataVencimento { get; set; }
        public string Renovacao { get; set; }
        public string PrazoAposRenovacao { get; set; }
        public string MontanteMinimoAbertura { get; set; }
        public string MontanteMaximoAbertura { get; set; }
        public string SaldoMinimoManutencao { get; set; }
        /// <summary>
        /// Typed through the nested class, which outside this type must be written
        /// ConsultaFINOutput.TaxaFixaLista; the list is null unless set.
        /// </summary>
        public List<ConsultaFINOutput.TaxaFixaLista> TaxaFixa { get; set; }
        public string RetencaoImposto { get; set; }
        public string RetencaoImpostoAcores { get; set; }
        public string NomeFundoGarantia { get; set; }
        public string MoradaFundoGarantia { get; set; }
        public string CodigoPostalFundoGarantia { get; set; }
        public string TelefoneFundoGarantia { get; set; }
        public string FaxFundoGarantia { get; set; }
        public string NomeCaixa { get; set; }
        public string Morada1Caixa { get; set; }
        public string Morada2Caixa { get; set; }
        public string LocalidadeCaixa { get; set; }
        public string CodigoPostalCaixa { get; set; }
        public string TelefoneCaixa { get; set; }
        public string FaxCaixa { get; set; }
        public string EmailCaixa { get; set; }
        public string ValidadeCondicoes { get; set; }
        public string CaixaCentral { get; set; }
        public string NIFCaixa { get; set; }
        public string Conservatoria { get; set; }
        public string NrRegistoBancoPortugal { get; set; }
        public string DataExtenso { get; set; }
        public string LocalidadeBalcao { get; set; }

        /// <summary>
        /// Nested, so its name is scoped to ConsultaFINOutput; each entry pairs an Escalao with two
        /// rate strings.
        /// </summary>
        public class TaxaFixaLista
        {
            public string Escalao { get; set; }
            public string TaxaAnualNominalBruta { get; set; }
            public string TaxaAnualNominalLiquida { get; set; }
        }
    }
}
