/*
 * Carries NrClienteTorvaBex with NewMobilePin and NewMobilePinConfirmation; nothing in this class
 * checks that the two pin values match.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Set client pin.
    /// </summary>
    public class SetClientPinInputData : InputData
    {
        public string NrClienteTorvaBex { get; set; }

        public string NewMobilePin { get; set; }

        public string NewMobilePinConfirmation { get; set; }
    }
}
