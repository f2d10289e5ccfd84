/*
 * Carries the Email and ClientNumber strings, both null until the caller assigns them.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Set Client Email
    /// </summary>
    public class SetClientEmailInputData : InputData
    {
        public string Email { get; set; }

        public string ClientNumber { get; set; }
    }
}
