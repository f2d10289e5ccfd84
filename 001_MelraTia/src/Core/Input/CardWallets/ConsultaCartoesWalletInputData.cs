/*
 * Request carrying two strings, Wallet and NrCartao, both null until the caller sets them.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.CardWallets
{
    public class ConsultaCartoesWalletInputData : InputData
    {
        public string Wallet { get; set; }

        public string NrCartao { get; set; }
    }
}
