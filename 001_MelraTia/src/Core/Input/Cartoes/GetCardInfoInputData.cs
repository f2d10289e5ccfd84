/*
 * Request wrapping one GetCardInfoDetails object in the lowercase card property, which is null by
 * default.
 */
using AlriTo.Core.Data;
using meltania.Proxies.Cartoes;

namespace MelraTia.Core.Input.Cartoes
{
    public class GetCardInfoInputData : InputData
    {
        public GetCardInfoDetails card { get; set; }
    }
}
