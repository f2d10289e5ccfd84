// Stands in for the bank's servers: virtual cards and the card wallet (request, card info and security data,
// transaction controls, PIN from an ISO 9564 format-0 PIN block, tokenisation and the wallet's encrypted card details).
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BankServer
{
    static class VirtualCardMethods
    {
        /// <summary>The wallet provider's key: the card details are sealed for it.</summary>
        static readonly RSA WalletKey = RSA.Create(2048);

        const string EcommerceControl = "ECOM";

        public static void Register()
        {
            MethodLayer.Add("PedidoCartaoVirtualWithChallenge", Access.Session, call =>
            {
                var account = call.OwnAccount(call.Str("AccountNumber"));
                if (CardMethods.OwnCards(call).Any(c => c.Virtual && c.AccountNumber == account.AccountNumber && c.Situation != "06"))
                    throw new BankError("CARD_EXISTS", "Esta conta já tem um cartão virtual.");
                call.Challenge();
                var card = NewVirtualCard(call, account);
                return new
                {
                    card_number = card.CardNumber, card_request_reference = CardMethods.Record(call, "CARD_REQUEST", "CARTAO VIRTUAL " + card.CardNumber, account.AccountNumber).TransactionId,
                    card_type = card.Type, embossed_name = card.HolderName, account_number = account.AccountNumber, account_type = account.Product, card_status = card.Situation,
                    card_status_date = DateTime.Now, card_issuing_date = card.StartDate.ToString("yyyy-MM-dd"), card_expiry_date = card.ExpiryDate.ToString("MM/yy"),
                    is_virtual_card_indicator = 1, is_physical_card_indicator = 0, request_date = DateTime.Today.ToString("yyyy-MM-dd")
                };
            });
            MethodLayer.Add("PedidoCartaoVirtual", Access.Session, call =>
            {
                var physical = CardMethods.OwnCards(call).LastOrDefault(c => !c.Virtual && c.AccountNumber == call.Str("AccountNumber") && c.Situation == "02")
                    ?? throw new BankError("INVALID_CARD", "A conta não tem um cartão ativo.");
                var card = physical.VirtualNumber == null ? NewVirtualCard(call, call.OwnAccount(physical.AccountNumber)) : call.State.Card(physical.VirtualNumber);
                physical.VirtualNumber = card.CardNumber;
                return new
                {
                    CardNumber = card.CardNumber, CardType = card.Type, EmbossedName = card.HolderName, AccountNumber = card.AccountNumber, CardStatus = card.Situation,
                    CardStatusDate = DateTime.Now, CardIssuingDate = card.StartDate.ToString("yyyy-MM-dd"), CardExpiryDate = card.ExpiryDate.ToString("MM/yy"),
                    IsVirtualCardIndicator = 1, IsPhysicalCardIndicator = 0, RelatedCardNumber = physical.CardNumber
                };
            });
            MethodLayer.Add("GetCardInfo", Access.Session, call =>
            {
                var card = CardMethods.OwnCard(call, (string)call.Find("card")?["card_number"]);
                return new
                {
                    SubscriptionId = call.Subscription.SubscriptionId, card_number = card.CardNumber,
                    card_limit_ecommerce_control_collection = new[] { new { code = EcommerceControl, enable_indicator = CardMethods.Flag(card.Ecommerce) } }
                };
            });
            MethodLayer.Add("UpdateCardTransactionControl", Access.Session, call =>
            {
                var card = CardMethods.OwnCard(call, call.Str("card_number"));
                var control = (call.Find("limit_codes") as JArray)?.FirstOrDefault(c => (string)c["limit_code"] == EcommerceControl)
                    ?? throw new BankError("INVALID_CONTROL", "Controlo de transações desconhecido.");
                card.Ecommerce = (string)control["status"] == "1";
                return new { SubscriptionId = call.Subscription.SubscriptionId, card_number = card.CardNumber };
            });
            MethodLayer.Add("GetCardSecurity", Access.Session, call =>
            {
                var card = CardMethods.OwnCard(call, call.Str("CardNumber"));
                if (!card.Virtual)
                    throw new BankError("INVALID_CARD", "Só os dados de um cartão virtual podem ser mostrados.");
                return new { Security = Cvv(call.State, card) };
            });
            MethodLayer.Add("SetCardPin", Access.Session, call => SetPin(call, false));
            MethodLayer.Add("SetCardPinWithChallenge", Access.Session, call => SetPin(call, true));
            MethodLayer.Add("ConsultaCartoesWallet", Access.Session, call =>
            {
                var cards = CardMethods.OwnCards(call).Where(c => c.Virtual && c.TokenisationDone && (call.Str("NrCartao") == null || c.CardNumber == call.Str("NrCartao"))).ToArray();
                return new { NrCliente = call.Subscription.CustomerNumber, NrLinhas = cards.Length, Cartoes = cards.Select(c => new { NrCartao = c.CardNumber }).ToArray(), More = "N" };
            });
            MethodLayer.Add("ConsultaEstadoProcessoCriacaoCartao", Access.Session, call => new
            {
                Processos = CardMethods.OwnCards(call).Where(c => c.Virtual).Select(c => new
                {
                    NrCartao = c.CardNumber, TokenizacaoIniciada = CardMethods.Flag(c.TokenisationStarted), TokenizacaoConcluida = CardMethods.Flag(c.TokenisationDone),
                    PinAtribuido = CardMethods.Flag(c.Pin != null)
                }).ToArray()
            });
            MethodLayer.Add("GetEncryptedCardDetails", Access.Session, call =>
            {
                var card = CardMethods.OwnCard(call, (string)call.Find("CardNumber"));
                if (!card.Virtual || card.Situation != "00")
                    throw new BankError("INVALID_CARD_STATE", "O cartão não pode ser adicionado à carteira.");
                using var aes = Aes.Create();
                var details = JsonConvert.SerializeObject(new { primaryAccountNumber = card.CardNumber, expiration = card.ExpiryDate.ToString("MM/yy"), name = card.HolderName });
                card.TokenisationStarted = true;
                return new
                {
                    PublicKeyFingerprint = Convert.ToHexString(SHA256.HashData(WalletKey.ExportSubjectPublicKeyInfo())),
                    EncryptedKey = Convert.ToBase64String(WalletKey.Encrypt(aes.Key, RSAEncryptionPadding.OaepSHA256)),
                    EncryptedData = Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(details), aes.IV)),
                    OaepHashingAlgorithm = "SHA256", InitializationVector = Convert.ToBase64String(aes.IV)
                };
            });
            MethodLayer.Add("GetCardTokenStatus", Access.Session, call =>
            {
                var card = CardMethods.OwnCard(call, call.Str("CardNumber"));
                card.TokenisationDone |= card.TokenisationStarted;
                return new { CardTokenStatus = CardMethods.Flag(card.TokenisationDone && card.Situation == "00") };
            });
            MethodLayer.Add("RegistarDispositivo", Access.Session, call =>
            {
                var handle = call.Str("DeviceHandle");
                if (string.IsNullOrEmpty(handle))
                    throw new BankError("INVALID_DEVICE", "Identificador do dispositivo em falta.");
                if (!call.State.WalletDevices.Contains(handle))
                    call.State.WalletDevices.Add(handle);
                return new { IdRegisto = (call.State.WalletDevices.IndexOf(handle) + 1).ToString() };
            });
        }

        static Card NewVirtualCard(MethodCall call, Account account)
        {
            var card = new Card
            {
                CardNumber = call.State.NewCardNumber("529999"), AccountNumber = account.AccountNumber, CustomerNumber = account.CustomerNumber, Name = "Cartão Virtual",
                Type = "D", Virtual = true, Situation = "00", HolderName = call.Customer.Name.ToUpperInvariant(), StartDate = DateTime.Today
            };
            call.State.Cards.Add(card);
            return card;
        }

        /// <summary>The card's security code, derived from its number and expiry under the server's key.</summary>
        static string Cvv(BankState state, Card card) =>
            (BitConverter.ToUInt32(HMACSHA256.HashData(state.App2AppKey, Encoding.UTF8.GetBytes(card.CardNumber + card.ExpiryDate.ToString("MMyy"))), 0) % 1000).ToString("000");

        static object SetPin(MethodCall call, bool challenge)
        {
            var request = (JObject)call.Find("Card");
            var card = CardMethods.OwnCard(call, (string)request?["CardNumber"]);
            var pin = PinFromBlock((string)request["Pin"], card.CardNumber);
            if (challenge)
                call.Challenge();
            card.Pin = pin;
            return challenge ? Ledger.Receipt(CardMethods.Record(call, "CARD_PIN", "PIN " + card.CardNumber, card.AccountNumber)) : new object();
        }

        /// <summary>ISO 9564 format 0: the PIN field (0, length, digits, F padding) XOR the PAN field (0000 and the 12 digits before the check digit).</summary>
        static string PinFromBlock(string block, string pan)
        {
            if (block == null || block.Length != 16 || !block.All(Uri.IsHexDigit))
                throw new BankError("INVALID_PIN_BLOCK", "Bloco de PIN inválido.");
            var panField = Convert.FromHexString("0000" + pan.Substring(pan.Length - 13, 12));
            var field = Convert.ToHexString(Convert.FromHexString(block).Zip(panField, (a, b) => (byte)(a ^ b)).ToArray());
            var length = field[1] - '0';
            if (field[0] != '0' || length < 4 || length > 6 || !field.Substring(2, length).All(char.IsDigit) || field.Substring(2 + length).Any(c => c != 'F'))
                throw new BankError("INVALID_PIN_BLOCK", "Bloco de PIN inválido.");
            return field.Substring(2, length);
        }
    }
}
