/*
 * Declares the mobile request for a national transfer: MobileInputWithCredentials over the core
 * TransferenciaNacionalInput.
 */
namespace meltania.Proxies
{
    public class TransferenciaNacionalMobileInput : MobileInputWithCredentials<MelraTia.Core.TransferenciaNacionalInput> { }
}
