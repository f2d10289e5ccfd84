// Stands in for the bank's servers: the booking of an operation (debit, credit of an account of this bank, fees, receipt).
using System;
using System.Linq;

namespace BankServer
{
    static class Ledger
    {
        /// <summary>The fee of a kind of operation from the price list, and its stamp duty (4%).</summary>
        public static (decimal Commission, decimal Tax) Fee(BankState state, string kind)
        {
            var commission = state.Commissions.TryGetValue(kind, out var value) ? value : 0m;
            return (commission, Math.Round(commission * 0.04m, 2));
        }

        public static void Check(Account from, decimal amount, (decimal Commission, decimal Tax) fee)
        {
            if (amount <= 0)
                throw new BankError("INVALID_AMOUNT", "O montante tem de ser positivo.");
            if (from.Balance < amount + fee.Commission + fee.Tax)
                throw new BankError("INSUFFICIENT_FUNDS", "Saldo insuficiente para esta operação.");
        }

        /// <summary>
        /// Debits the account (amount, fee and tax) when there is one (a card account is booked by its caller), credits the target
        /// account when it is of this bank, and records the transaction.
        /// </summary>
        public static Transaction Post(MethodCall call, Account from, decimal amount, (decimal Commission, decimal Tax) fee, string kind, string description,
            Account to = null, string toText = null, string toName = null, string entity = null, string reference = null)
        {
            var state = call.State;
            var transaction = new Transaction
            {
                TransactionId = (100001 + state.Transactions.Count).ToString(), Kind = kind, SubscriptionId = call.Subscription.SubscriptionId,
                FromAccount = from?.AccountNumber, ToAccount = to?.AccountNumber ?? toText, ToName = toName ?? (to == null ? null : state.Customer(to.CustomerNumber)?.Name),
                Description = description, Entity = entity, Reference = reference, Amount = amount, Commission = fee.Commission, Tax = fee.Tax, Date = DateTime.Now,
                WebMethodName = call.Operation.StartsWith("CA") ? call.Operation.Substring(2) : call.Operation.Replace("JalriRoencia", "Transferencia"),
                Body = (call.Input ?? call.Body).ToString(Newtonsoft.Json.Formatting.None)
            };
            if (from != null)
                Book(from, -amount, description ?? kind, kind, transaction, m => m.BeneficiaryName = transaction.ToName);
            if (from != null && fee.Commission + fee.Tax > 0)
                Book(from, -(fee.Commission + fee.Tax), "COMISSAO " + kind, "COM", transaction, null);
            if (to != null)
                Book(to, amount, description ?? kind, kind, transaction, m => { m.PayerName = call.Customer.Name; m.PayerNib = from?.Nib; });
            state.Transactions.Add(transaction);
            return transaction;
        }

        static void Book(Account account, decimal signed, string description, string type, Transaction transaction, Action<Movement> fill)
        {
            account.Balance += signed;
            var movement = new Movement
            {
                OperationDate = transaction.Date.Date, ValueDate = transaction.Date.Date, Amount = Math.Abs(signed), BalanceAfterOperation = account.Balance,
                DC = signed < 0 ? "0" : "1", Description = description, Type = type, Reference = transaction.Reference, TransactionId = transaction.TransactionId
            };
            fill?.Invoke(movement);
            account.Movements.Add(movement);
        }

        /// <summary>What the app reads back from any booked operation (TransactionOutput and its kin).</summary>
        public static object Receipt(Transaction t) => new
        {
            PmcLogEntryID = long.Parse(t.TransactionId), PmcLogEntryId = long.Parse(t.TransactionId), TransactionId = t.TransactionId,
            MontanteComissao = t.Commission, Comissao = t.Commission, ImpostoSelo = t.Tax, name = t.ToName, NomeAbreviado = t.ToName,
            Desc = t.Description, RefSrv = t.Reference, DataOperacao = t.Date, Montante = t.Amount
        };
    }
}
