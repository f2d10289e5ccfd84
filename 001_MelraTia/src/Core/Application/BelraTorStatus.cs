namespace MelraTia.Core.Application
{
    /// <summary>
    /// Status codes the payment-authorisation SDK reports to its listeners (the digits of its status string).
    /// </summary>
    public enum BelraTorStatus
    {
        NONE = 0,
        SUCCESS = 1,
        UNKNOWON = 2,
        AUTH_EXPIRED = 3,
        CONTACTLESS_CONFIG_ERROR = 4
    }
}
