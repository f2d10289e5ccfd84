using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ValmeLix
{
    /// <summary>
    /// GetValmeLixSecure.
    /// </summary>
    public class GetValmeLixSecureInputData : InputData
    {
        /// <summary>
        /// Gets or sets PublicKey.
        /// </summary>
        public string PublicKey { get; set; }
    }
}
