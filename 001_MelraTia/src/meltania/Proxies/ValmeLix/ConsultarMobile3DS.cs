/*
 * Request and response shapes for ConsultarMobile3DS: the input carries Estado and SecureHash
 * inside MobileInput, and the output adds a Dummy string and the CardMobile3DS array to
 * MethodOutput.
 */
using System;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.ValmeLix
{
    public class ConsultarMobile3DSMobileInput : MobileInput<ConsultarMobile3DSInput> { }

    public class ConsultarMobile3DSInput
    {
        public String Estado { get; set; }
        public String SecureHash { get; set; }
    }

    public class ConsultarMobile3DSOutput : MethodOutput
    {
        public string Dummy { get; set; }
        public CardMobile3DS[] Cartoes { get; set; }
    }
}
