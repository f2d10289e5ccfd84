/*
 * Request pairing a CardNumber string with a Wallet string; both default to null.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.CardWallets
{
    public class GetCardTokenStatusInputData : InputData
    {
        public string CardNumber { get; set; }

        public string Wallet { get; set; }
    }
}
