/*
 * Input data holding only the client number whose consents are requested.
 */
namespace AlriTo.Core.Data
{
    public class ConsultaConsentimentosClienteData : InputData
    {
        public string NrCliente { get; set; }
    }
}
