/*
 * Holds the state of the physical card request flow and decides which associated accounts may ask
 * for one. CheckUpdatePCRValidAccounts reads the accounts from AccountsManager and the physical
 * cards from EvreTor, then fetches each account's balance. It keeps the accounts that have no
 * debit card in a shown situation and enough balance. The result replaces ValidAccounts and sets
 * CanRequestCard.
 */
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.HttpRequests.Services;
using MelraTia.Core.ViewModels.Cards;
using meltania.Proxies;
using meltania.Proxies.Cartoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelraTia.Core.Application.CMD
{
    /// <summary>
    /// Helper class for CmdPcr
    /// </summary>
    public class CmdPCRCache
    {
        public bool CanRequestCard { get; set; }

        public AlriTo.Core.Data.Card SelectedCard { get; set; }

        /// <summary>
        /// Public field, true until a caller clears it.
        /// </summary>
        public bool ShouldShowAdvantages = true;

        public List<ConsultaContasAssociadasV2ContaData> ValidAccounts { get; set; }

        public List<CardType> CardTypes { get; set; }

        public ConsultaContasAssociadasV2ContaData SelectedAccount { get; set; }

        public bool CGPdfRead { get; set; }

        // Card Details
        public string CardDetailsCardType { get; set; }
        public string CardDetailsCardName { get; set; }
        public string CardDetailsCardDate { get; set; }
        public string CardDetailsCardShippingAddress { get; set; }
        public string CardDetailsCardCommission { get; set; }

        /// <summary>
        /// Arbitrary amount of money in client account to be able to request physical cards 
        /// </summary>
        public int RequiredBalanceForCardRequest => 100;

        public async Task CheckUpdatePCRValidAccounts()
        {
            IList<ConsultaContasAssociadasV2ContaData> accounts = AccountsManager.AccountAssociatedData?.AccountNumbers;
            List<string> validSituationCodes = CardHelper.GetValidCardSituationCodes(isPhysical: true);

            List<ConsultaCartoesOutputCartao> physicalCards = EvreTor.Instance.PhysicalCardsData?.Cartoes;
            // Only cards whose situation code is in the physical list count as held; when there is
            // no physical card data this is null and no account is treated as having a card.
            List<ConsultaCartoesOutputCartao> cardsInShowSituation = physicalCards?.Where(card => validSituationCodes.Contains(card.CodigoSituacaoCartao)).ToList();

            List<ConsultaContasAssociadasV2ContaData> pcrValidAccounts = new List<ConsultaContasAssociadasV2ContaData>();

            foreach (ConsultaContasAssociadasV2ContaData account in accounts)
            {
                // Check if user already has PCR
                ConsultaCartoesOutputCartao card = cardsInShowSituation?.FirstOrDefault(c => c.NrConta == account.AccountNumber && CardHelper.IsDebit(c.NrCartao));
                bool hasCard = card != null && CardHelper.IsDebit(card.NrCartao);

                // Check if user has balance
                SaldoData balanceData = await BalanceManager.GetBalanceForAccount(account.AccountNumber);
                // A failed balance request gives null, which counts as no balance.
                bool hasBalance = balanceData?.availableBalance >= RequiredBalanceForCardRequest;

                if (hasBalance && !hasCard)
                {
                    pcrValidAccounts.Add(account);
                }
            }

            ValidAccounts = pcrValidAccounts;
            CanRequestCard = pcrValidAccounts != null && pcrValidAccounts.Count > 0;
        }
    }
}
