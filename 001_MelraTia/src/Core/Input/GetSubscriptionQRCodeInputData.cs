/*
 * Carries NrAdesaoTorvaBex and NrClienteTorvaBex as two separate strings, both null unless the
 * caller assigns them.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// GetSubscriptionQrCode.
    /// </summary>
    public class GetSubscriptionQRCodeInputData : InputData
    {
        public string NrAdesaoTorvaBex { get; set; }

        public string NrClienteTorvaBex { get; set; }
    }
}
