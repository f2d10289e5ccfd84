using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ValmeLix
{
    /// <summary>
    /// UpdateLorderioOperationStatus.
    /// </summary>
    public class UpdateLorderioOperationStatusInputData : InputData
    {
        /// <summary>
        /// Gets or sets card number.
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// Gets or sets Operation Code.
        /// </summary>
        public string ServiceOperationCode { get; set; }
    }
}
