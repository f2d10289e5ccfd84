/*
 * Card and device types shared by the CardWallets requests and responses. The card entries are
 * plain string records, and the two enums supply the platform and store for device registration.
 */
namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class ConsultaCartoesWalletOutputCartao
    {
        public string NrCartao { get; set; }
    }

    public class CriacaoCartaoProcesso
    {
        public string NrCartao { get; set; }
        public string TokenizacaoIniciada { get; set; }
        public string TokenizacaoConcluida { get; set; }
        public string PinAtribuido { get; set; }
    }

    public class SetCardPinCard
    {
        public string CardNumber { get; set; }
        public string Pin { get; set; }
    }

    public class SetCardPinWithChallengeCard
    {
        public string CardNumber { get; set; }
        public string Pin { get; set; }
    }

    public class UpdateCardStatusCard
    {
        public string CardNumber { get; set; }
        public string CardStatus { get; set; }
        public string Reason { get; set; }
    }

    /// <summary>
    /// The values are implicit, so iOS is 0 and Android is 1. Inserting or reordering members
    /// changes those numbers wherever the numeric value is stored or sent.
    /// </summary>
    public enum MobilePlatform
    {
        iOS,
        Android
    }

    /// <summary>
    /// The order here is the reverse of MobilePlatform, so GooglePlay and iOS are both 0 and the
    /// numbers of the two enums do not line up.
    /// </summary>
    public enum DeviceStore
    {
        GooglePlay,
        AppStore
    }
}
