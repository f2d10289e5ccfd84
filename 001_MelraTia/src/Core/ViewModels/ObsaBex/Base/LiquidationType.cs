/*
 * Names the liquidation kinds, with None as the default zero value.
 */
namespace MelraTia.Core.ViewModels.ObsaBex.Base
{
    public enum LiquidationType
    {
        None,
        Revoke,
        Total,
        Partial,
    }
}
