using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Set Client Mobile Phone.
    /// </summary>
    public class SetClientMobilePhoneInputData : InputData
    {
        /// <summary>
        /// New number, confirmed afterwards through ConfirmMobilePhone.
        /// </summary>
        public string MobilePhone { get; set; }

        public string ClientNumber { get; set; }
    }
}
