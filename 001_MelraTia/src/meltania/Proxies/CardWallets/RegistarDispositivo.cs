/*
 * Registers a device with a handle, a notification tag, a platform and a store, and returns a
 * registration id. Plataforma and Store use the CardWalletsTypes enums, whose members are numbered
 * implicitly from zero.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class RegistarDispositivoMobileInput : MobileInput<RegistarDispositivoInput> { }

    public class RegistarDispositivoInput
    {
        public string DeviceHandle { get; set; }
        public string TagNotificacao { get; set; }
        public MobilePlatform Plataforma { get; set; }
        public DeviceStore Store { get; set; }
    }

    public class RegistarDispositivoOutput : MethodOutput
    {
        public string IdRegisto { get; set; }
    }
}
