/*
 * Holds the selected card and its related state in one lazily created shared instance. Assigning a
 * new card through CardData always clears both the movements and statement filters, so a filter
 * chosen for one card is never applied to another.
 */
using System.Collections.Generic;

using AlriTo.Core.Data;
using meltania.Proxies;

namespace MelraTia.App
{
    public class CardManager
    {

        private static CardManager _instance;
        public static CardManager Instance
        {
            get
            {
                // The instance is created on first access and then reused.
                if (_instance == null)
                    _instance = new CardManager();
                return _instance;
            }
        }

        private ConsultaCartoesOutputCartao _cardData;

        public bool HasPermanentAccount { get; set; }
        public ComissoesData ComissoesData { get; set; }
        public string ActualPaymentModality { get; set; }
        public Dictionary<string, List<Card>> CardResources { get; set; }
        public MovementsFilterData CardMovementsFilter { get; set; }
        public string CardStatementFilter { get; set; }

        public ConsultaCartoesOutputCartao CardData
        {
            get
            {
                return _cardData;
            }

            // Every assignment clears both filters, including one that assigns the same card
            // again.
            set
            {
                this._cardData = value;

                this.CardMovementsFilter = null;
                this.CardStatementFilter = null;
            }
        }

        public void Reset()
        {
            // Goes through the CardData setter, so this also clears both filters.
            this.CardData = null;
        }

        /// <summary>
        /// Clears only the filters and keeps the current card and its other data.
        /// </summary>
        public void ResetFilter()
        {
            this.CardMovementsFilter = null;
            this.CardStatementFilter = null;
        }
    }
}
