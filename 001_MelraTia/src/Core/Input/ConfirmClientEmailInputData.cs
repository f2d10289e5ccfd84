/*
 * Carries the EmailToken and ClientNumber strings; both default to null until the caller sets
 * them.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Set ConfirmClientEmail
    /// </summary>
    public class ConfirmClientEmailInputData : InputData
    {
        public string EmailToken { get; set; }

        public string ClientNumber { get; set; }
    }
}
