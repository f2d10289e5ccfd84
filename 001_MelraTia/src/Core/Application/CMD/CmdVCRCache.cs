/*
 * Holds the virtual card request state and lists the associated accounts that can still ask for a
 * virtual card.
 */
using AlriTo.Core.Data;
using meltania.Proxies;
using System.Collections.Generic;
using System.Linq;
using MelraTia.App;

namespace MelraTia.Core.Application.CMD
{
    /// <summary>
    /// Helper class for CmdVCR
    /// </summary>
    public class CmdVCRCache
    {
        /// <summary>
        /// A conta selecionada pelo utilizador
        /// </summary>
        public CmdVCRAccountData SelectedAccount;

        public string SelectedCardImageUrl { get; set; }

        public string VirtualCardNumber { get; set; }

        public int SelectedAccountPosition { get; set; }

        public bool CGPdfRead { get; set; }

        /// <summary>
        /// Cartões disponíveis para pedido de novo cartão
        /// </summary>
        public List<CmdVCRAccountData> ValidCards { get; set; }

        public bool CanRequestCard { get; set; }

        public void CheckUpdateVCRValidAccounts()
        {
            IList<ConsultaContasAssociadasV2ContaData> accounts = AccountsManager.AccountAssociatedData?.AccountNumbers;
            // Virtual cards come from EvreTor.Instance.VirtualCardsData, not from the physical
            // card data used by CmdPCRCache.
            List<ConsultaCartoesOutputCartao> cards = EvreTor.Instance.VirtualCardsData?.Cartoes;

            List<CmdVCRAccountData> vcrValidAccounts = new List<CmdVCRAccountData>();

            // An account qualifies when no virtual card carries its account number; with null or
            // empty card data every account qualifies.
            foreach (ConsultaContasAssociadasV2ContaData account in accounts)
            {
                ConsultaCartoesOutputCartao card = cards != null ? cards.FirstOrDefault(c => c.NrConta == account.AccountNumber) : null;
                if (cards == null || cards.Count == 0 || card == null)
                {
                    // Only Account is filled, so IBAN stays null in these entries.
                    vcrValidAccounts.Add(new CmdVCRAccountData
                    {
                        Account = account
                    });
                }
            }

            // ValidCards holds accounts, not cards, and is replaced as a whole; CanRequestCard is
            // true when at least one account qualified.
            ValidCards = vcrValidAccounts;
            CanRequestCard = vcrValidAccounts != null && vcrValidAccounts.Count > 0;
        }
    }
}
