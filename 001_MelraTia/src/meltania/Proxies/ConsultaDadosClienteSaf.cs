/*
 * Posts a ClientNumber with two subscription ids through MobileInput and receives a flat record of
 * client fields. Every reply field is a string, dateOfBirth and dataAprovacaoCondicoesGerais
 * included, so date parsing and format checks fall to the caller. The reply names are camelCase,
 * unlike the PascalCase input names.
 */
using meltania.Proxies;

namespace meltania.Proxies.Particulares
{
    public class ConsultaDadosClienteSafMobileInput : MobileInput<ConsultaDadosClienteSafInput> { }

    public class ConsultaDadosClienteSafInput
    {
        public string ClientNumber { get; set; }
        public string SubscriptionId { get; set; }
        /// <summary>
        /// Sent as a separate string beside SubscriptionId; the reply has a field of the same name
        /// in camelCase, requestSubscriptionId.
        /// </summary>
        public string RequestSubscriptionId { get; set; }
    }

    public class ConsultaDadosClienteSafOutput : MethodOutput
    {
        public string clientName { get; set; }
        public string clientTitle { get; set; }
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string location { get; set; }
        public string zipCode { get; set; }
        public string addressCountry { get; set; }
        public string homePhone { get; set; }
        public string businessPhone { get; set; }
        public string email { get; set; }
        public string dateOfBirth { get; set; }
        public string customerBranchOffice { get; set; }
        public string tellerBranchOffice { get; set; }
        public string requestSubscriptionId { get; set; }
        public string sex { get; set; }
        public string maritalState { get; set; }
        public string education { get; set; }
        public string professionalSituation { get; set; }
        public string profession { get; set; }
        public string fax { get; set; }
        public string ccam { get; set; }
        public string branch { get; set; }
        public string digiSit { get; set; }
        public string condicoesGeraisAprovadas { get; set; }
        public string dataAprovacaoCondicoesGerais { get; set; }
        public string versaoCondicoesGerais { get; set; }
    }
}
