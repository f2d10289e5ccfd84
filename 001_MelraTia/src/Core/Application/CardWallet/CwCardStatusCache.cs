namespace MelraTia.Core.Application.CardWallet
{
    /// <summary>
    /// Helper class for card activation
    /// </summary>
    public class CwCardStatusCache
    {
        public string CardId { get; set; }
        /// <summary>
        /// Refers to the card identified by CardId.
        /// </summary>
        public CwActivationStatus Status { get; set; }
    }
}
