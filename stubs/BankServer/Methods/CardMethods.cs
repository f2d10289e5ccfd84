// Stands in for the bank's servers: the customer's cards and the payment of a credit card's debt.
using System.Linq;

namespace BankServer
{
    static class CardMethods
    {
        public static void Register()
        {
            MethodLayer.Add("CAConsultaCartoes", Access.Session, call => new
            {
                NrCliente = call.Customer.CustomerNumber,
                Cartoes = call.State.Cards.Where(c => c.CustomerNumber == call.Subscription.CustomerNumber).Select(c => new
                {
                    NrConta = c.AccountNumber, NrCartao = c.CardNumber, NrContaCartao = c.CardAccount, DesignacaoCartao = c.Name, NomeCliente = call.Customer.Name,
                    CodigoSituacaoCartao = c.Status, TipoCartao = c.Type, IsVirtualCard = c.Type == "V", LimiteCredito = c.Limit, Divida = c.Debt
                }).ToArray()
            });
            MethodLayer.Add("CAPagamentoCtaCartaoV2", Access.Session, PayCreditCard);
        }

        /// <summary>Pays (part of) the card's debt from a current account of the holder.</summary>
        static object PayCreditCard(MethodCall call)
        {
            var card = call.State.Cards.FirstOrDefault(c => c.CustomerNumber == call.Subscription.CustomerNumber && c.Type == "C"
                && (c.CardAccount == call.Str("NrCtaCartao") || c.CardNumber == call.Str("NrCartao"))) ?? throw new BankError("INVALID_CARD", "Cartão de crédito inexistente.");
            var from = call.OwnAccount(call.Str("NrCtaDO"));
            var amount = call.Dec("Montante");
            if (amount > card.Debt)
                throw new BankError("AMOUNT_ABOVE_DEBT", "O montante é superior à dívida do cartão.");
            var fee = Ledger.Fee(call.State, "CARD");
            Ledger.Check(from, amount, fee);
            call.Challenge();
            var transaction = Ledger.Post(call, from, amount, fee, "CARD", "PAG CARTAO " + card.CardNumber.Substring(card.CardNumber.Length - 4), toText: card.CardAccount, toName: card.Name);
            card.Debt -= amount;
            return Ledger.Receipt(transaction);
        }
    }
}
