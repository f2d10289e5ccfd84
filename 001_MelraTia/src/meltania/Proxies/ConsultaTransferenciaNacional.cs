/*
 * Wraps a SubscriptionId and five data blocks typed from AlriTo.Core.Data in MobileInput. Each
 * block is a reference that stays null unless set.
 */
namespace meltania.Proxies
{
    public class ConsultaTransferenciaNacionalMobileInput : MobileInput<ConsultaTransferenciaNacionalInput> { }

    public class ConsultaTransferenciaNacionalInput
    {
        public string SubscriptionId { get; set; }
        /// <summary>
        /// Fully qualified because these types live in a namespace that this file does not import.
        /// </summary>
        public AlriTo.Core.Data.ConsultaTransferenciaNacionalInputDadosGerais dadosGerais { get; set; }
        public AlriTo.Core.Data.ConsultaTransferenciaNacionalInputDadosOrdenante dadosOrdenante { get; set; }
        public AlriTo.Core.Data.ConsultaTransferenciaNacionalInputDadosOperacao dadosOperacao { get; set; }
        public AlriTo.Core.Data.ConsultaTransferenciaNacionalInputDadosBeneficiario dadosBeneficiario { get; set; }
        public AlriTo.Core.Data.ConsultaTransferenciaNacionalInputDadosBancoBeneficiario dadosBancoBeneficiario { get; set; }
    }
}
