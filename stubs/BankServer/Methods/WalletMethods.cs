// Stands in for the bank's servers: virtual cards (request, security code, PIN, status) and the card wallet
// (device registration, the cards it may hold, encrypted card details for provisioning, token status).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace BankServer
{
    static class WalletMethods
    {
        public static void Register()
        {
            MethodLayer.Add("PedidoCartaoVirtual", Access.Session, call => VirtualCard(call, call.Str("AccountNumber"), false));
            MethodLayer.Add("PedidoCartaoVirtualWithChallenge", Access.Session, call => VirtualCard(call, call.Str("AccountNumber"), true));
            MethodLayer.Add("GetCardSecurity", Access.Session, call => new { Security = CardMethods.OwnCard(call, call.Str("card_number")).Cvv });
            MethodLayer.Add("SetCardPin", Access.Session, call => { SetPin(call); return null; });
            MethodLayer.Add("SetCardPinWithChallenge", Access.Session, call =>
            {
                call.Challenge();
                var card = SetPin(call);
                return Ledger.Receipt(Ledger.Post(call, null, 0m, (0m, 0m), "CARD", "DEFINICAO PIN CARTAO " + card.CardNumber, toText: card.CardNumber));
            });
            MethodLayer.Add("UpdateCardStatus", Access.Session, call =>
            {
                var request = call.Find("Card");
                var card = CardMethods.OwnCard(call, (string)request?["CardNumber"]);
                var status = CardMethods.StatusOf((string)request["CardStatus"]);
                if (card.Status == "CANCELLED" || card.Status == "REPLACED" || !new[] { "ACTIVE", "SUSPENDED", "CANCELLED" }.Contains(status))
                    throw new BankError("INVALID_STATUS", "Estado de cartão não permitido.");
                card.Status = status;
                return null;
            });
            MethodLayer.Add("RegistarDispositivo", Access.Session, call =>
            {
                var handle = call.Str("DeviceHandle") ?? throw new BankError("INVALID_DEVICE", "Dispositivo sem identificador.");
                var id = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(call.Subscription.SubscriptionId + handle))).Substring(0, 16);
                call.State.RegisteredDevices[handle] = call.Subscription.SubscriptionId;
                return new { IdRegisto = id };
            });
            MethodLayer.Add("ConsultaCartoesWallet", Access.Session, call =>
            {
                var cards = WalletCards(call).Where(c => call.Str("NrCartao") == null || c.CardNumber == call.Str("NrCartao")).ToArray();
                return new
                {
                    NrCliente = call.Customer.CustomerNumber, NrLinhas = cards.Length, More = "N",
                    Cartoes = cards.Select(c => new { NrCartao = c.CardNumber, DesignacaoCartao = c.Name, NrConta = c.AccountNumber, TipoCartao = c.Type, Tokenizado = c.WalletTokens.ContainsKey(call.Str("Wallet") ?? "") ? "S" : "N" }).ToArray()
                };
            });
            MethodLayer.Add("ConsultaEstadoProcessoCriacaoCartao", Access.Session, call => new
            {
                Processos = WalletCards(call).Where(c => c.Type == "V").Select(c => new
                {
                    NrCartao = c.CardNumber, TokenizacaoIniciada = AccountMethods.Flag(c.WalletTokens.ContainsKey(call.Str("Wallet") ?? "")),
                    TokenizacaoConcluida = AccountMethods.Flag(c.WalletTokens.GetValueOrDefault(call.Str("Wallet") ?? "") == "ACTIVE"), PinAtribuido = AccountMethods.Flag(c.Pin != null)
                }).ToArray()
            });
            MethodLayer.Add("GetCardTokenStatus", Access.Session, call =>
                new { CardTokenStatus = AccountMethods.Flag(CardMethods.OwnCard(call, call.Str("CardNumber")).WalletTokens.GetValueOrDefault(call.Str("Wallet") ?? "") == "ACTIVE") });
            MethodLayer.Add("GetEncryptedCardDetails", Access.Session, EncryptedDetails);
        }

        static System.Collections.Generic.IEnumerable<Card> WalletCards(MethodCall call) =>
            call.State.Cards.Where(c => c.CustomerNumber == call.Subscription.CustomerNumber && c.Status == "ACTIVE" && c.Type != "C");

        static object VirtualCard(MethodCall call, string accountNumber, bool challenge)
        {
            var account = call.OwnAccount(accountNumber);
            if (call.State.Cards.Any(c => c.AccountNumber == account.AccountNumber && c.Type == "V" && c.Status != "CANCELLED"))
                throw new BankError("VIRTUAL_CARD_EXISTS", "Esta conta já tem um cartão virtual.");
            if (challenge)
                call.Challenge();
            var card = new Card
            {
                CardNumber = "5399" + RandomNumberGenerator.GetInt32(100000000, 1000000000).ToString() + "000", AccountNumber = account.AccountNumber, CustomerNumber = account.CustomerNumber,
                Name = "Cartão Virtual", Type = "V", Status = "ACTIVE", Cvv = RandomNumberGenerator.GetInt32(0, 1000).ToString("000"), ValidUntil = DateTime.Today.AddYears(3)
            };
            call.State.Cards.Add(card);
            var fields = new (string Name, object Value)[]
            {
                ("card_number", card.CardNumber), ("card_request_reference", (call.State.Cards.Count).ToString("000000")), ("card_type", "V"), ("embossed_name", call.Customer.Name.ToUpperInvariant()),
                ("account_number", account.AccountNumber), ("card_status", CardMethods.SituationCode(card)), ("card_status_date", DateTime.Now), ("card_issuing_date", DateTime.Today.ToString("yyyy-MM-dd")),
                ("card_expiry_date", card.ValidUntil.ToString("MM/yy")), ("is_virtual_card_indicator", 1), ("is_physical_card_indicator", 0), ("request_date", DateTime.Today.ToString("yyyy-MM-dd")),
                ("account_type", account.Kind), ("contactless_enabled_indicator", "N"), ("activation_date", DateTime.Today.ToString("yyyy-MM-dd")), ("card_processor_id", "MC"),
                ("mailing_address_line_1", call.Customer.Address.Street), ("mailing_city", call.Customer.Address.Locality), ("mailing_zip_code", call.Customer.Address.PostalCode),
                ("mailing_country_code", call.Customer.Address.Country)
            };
            var output = new Newtonsoft.Json.Linq.JObject();
            foreach (var (name, value) in fields)
                output[challenge ? name : string.Concat(name.Split('_').Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1)))] = Newtonsoft.Json.Linq.JToken.FromObject(value);
            return output;
        }

        /// <summary>The PIN in clear (4 to 6 digits) or as an ISO 9564 format-0 block (PIN field XOR the card number's field).</summary>
        static Card SetPin(MethodCall call)
        {
            var request = call.Find("Card");
            var card = CardMethods.OwnCard(call, (string)request?["CardNumber"]);
            var pin = (string)request["Pin"] ?? "";
            if (pin.Length == 16 && pin.All(Uri.IsHexDigit))
            {
                var panField = "0000" + card.CardNumber.Substring(card.CardNumber.Length - 13, 12);
                var clear = string.Concat(Enumerable.Range(0, 16).Select(i => (Convert.ToInt32(pin[i].ToString(), 16) ^ Convert.ToInt32(panField[i].ToString(), 16)).ToString("X")));
                var length = Convert.ToInt32(clear[1].ToString(), 16);
                pin = clear[0] == '0' && length >= 4 && length <= 12 ? clear.Substring(2, length) : "";
            }
            if (pin.Length < 4 || pin.Length > 6 || !pin.All(char.IsDigit))
                throw new BankError("INVALID_CARD_PIN", "O PIN do cartão tem de ter 4 a 6 dígitos.");
            card.Pin = pin;
            return card;
        }

        /// <summary>
        /// The card's details for the wallet: AES-256-CBC under a fresh key, the key wrapped with the wallet's RSA key (OAEP SHA-256);
        /// the card's token in that wallet then stands as active.
        /// </summary>
        static object EncryptedDetails(MethodCall call)
        {
            var card = CardMethods.OwnCard(call, call.Str("card_number"));
            var details = JsonConvert.SerializeObject(new { accountNumber = card.CardNumber, expiryMonth = card.ValidUntil.ToString("MM"), expiryYear = card.ValidUntil.ToString("yy"), name = call.Customer.Name });
            using var aes = Aes.Create();
            aes.KeySize = 256;
            var encrypted = aes.EncryptCbc(Encoding.UTF8.GetBytes(details), aes.IV);
            var wallet = call.Str("Wallet") ?? "MELRATIA";
            card.WalletTokens[wallet] = "ACTIVE";
            return new
            {
                PublicKeyFingerprint = Convert.ToHexString(SHA256.HashData(call.State.WalletKey.ExportSubjectPublicKeyInfo())).ToLowerInvariant(),
                EncryptedKey = Convert.ToHexString(call.State.WalletKey.Encrypt(aes.Key, RSAEncryptionPadding.OaepSHA256)),
                EncryptedData = Convert.ToHexString(encrypted), OaepHashingAlgorithm = "SHA256", InitializationVector = Convert.ToHexString(aes.IV)
            };
        }
    }
}
