/*
 * Carries the ClientNumber and the MobilePhoneToken as strings; both are null until the caller
 * sets them.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Set ConfirmMobilePhone.
    /// </summary>
    public class ConfirmMobilePhoneInputData : InputData
    {
        public string ClientNumber { get; set; }

        public string MobilePhoneToken { get; set; }
    }
}
