/*
 * Request wrapping one ReplaceCardInputCard in the lowercase card property, which is null by
 * default.
 */
using AlriTo.Core.Data;
using meltania.Proxies.Cartoes;

namespace MelraTia.Core.Input.Cartoes
{
    public class ReplaceCardInputData : InputData
    {
        public ReplaceCardInputCard card { get; set; }
    }
}
