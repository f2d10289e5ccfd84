/*
 * Carries NrAdesaoTorvaBex with NewMobilePin and NewMobilePinConfirmation as separate strings;
 * this class never compares the two.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Update subscription pin.
    /// </summary>
    public class UpdateSubscriptionPinInputData : InputData
    {
        public string NrAdesaoTorvaBex { get; set; }

        public string NewMobilePin { get; set; }

        public string NewMobilePinConfirmation { get; set; }
    }
}
