/*
 * Request wrapping one CardPinRequest object in the lowercase card property, which is null by
 * default.
 */
using AlriTo.Core.Data;
using meltania.Proxies.Cartoes;

namespace MelraTia.Core.Input.Cartoes
{
    public class CreateCardPinRequestInputData : InputData
    {
        public CardPinRequest card { get; set; }
    }
}
