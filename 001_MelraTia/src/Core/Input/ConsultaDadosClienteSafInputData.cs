/*
 * Holds three strings: ClientNumber, SubscriptionId and RequestSubscriptionId. The last two are
 * separate fields, and nothing here requires them to match.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Consulta Dados Cliente SAF.
    /// </summary>
    public class ConsultaDadosClienteSafInputData : InputData
    {
        public string ClientNumber { get; set; }
        public string SubscriptionId { get; set; }
        public string RequestSubscriptionId { get; set; }
    }
}
