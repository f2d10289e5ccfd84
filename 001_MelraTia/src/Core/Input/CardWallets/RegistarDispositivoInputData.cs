/*
 * Input data with a device handle, TagNotificacao string, MobilePlatform value and DeviceStore
 * value, all settable.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.CardWallets;

namespace MelraTia.Core.Input.CardWallets
{
    public class RegistarDispositivoInputData : InputData
    {
        public string DeviceHandle { get; set; }
        public string TagNotificacao { get; set; }
        public MobilePlatform Plataforma { get; set; }
        public DeviceStore Store { get; set; }

    }
}
