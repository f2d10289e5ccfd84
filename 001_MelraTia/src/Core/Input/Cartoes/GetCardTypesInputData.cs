/*
 * Request with SubscriptionId and CardType strings, both null unless the caller sets them.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.Cartoes
{
    public class GetCardTypesInputData : InputData
    {
        public string SubscriptionId { get; set; }

        public string CardType { get; set; }
    }
}
