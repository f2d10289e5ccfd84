/*
 * Builds the detail screen for the card in CardManager.Instance.CardData: balance entries, six
 * labelled fields and one button leading to either card operations or card movements.
 * CreateDataList rebuilds DataList from scratch on each call and awaits the balance step before
 * adding the fields. It hides progress in a finally block. Cards with credit card properties get
 * their balance through CreateGetCreditCardDetailTask, and other cards through
 * AddBalanceListEntries. DefineEntriesForRequestData turns credit card request data into the
 * available-balance entry.
 */
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.App
{
	public class CardDetailViewModel : Core.ViewModels.Cards.CardBaseViewModel
	{
		
		#region Public Properties
		public override string AnalyticsScreenName => Core.Utils.AnalyticsEvents.CardsDetailNav;

		public VMListEntrySubtitleInline AccountNumberListEntry   { get; set; }
		public VMListEntrySubtitleInline CardNumberListEntry { get; set; }
		public VMListEntrySubtitleInline CardSituationListEntry  { get; set; }
		public VMListEntrySubtitleInline CardValListEntry  { get; set; }
		public VMListEntrySubtitleInline CardTypeListEntry  { get; set; }
		public VMListEntrySubtitleInline CardNameListEntry  { get; set; }
		public VMListEntryCardChart ChartEntry { get; set; }

		public VMUIComponentButton OperationsButton { get; set; }


		#endregion
		#region Initialization

		public CardDetailViewModel() : base()
		{
			// Requires CardManager.Instance.CardData, including DesignacaoCartao, to be set before
			// construction. Spaces are stripped from the designation before it goes to
			// GetCardName.
			Title = Core.ViewModels.Cards.CardHelper.GetCardName(CardManager.Instance.CardData.DesignacaoCartao.Replace(" ", string.Empty), 
			                                                     CardManager.Instance.CardData);
		}



		#endregion

		#region Events
		public override void ViewWillAppear()
		{
			EvreTor.Instance.LocationID = GetLocationIDString("carddetail");
			base.ViewWillAppear();
		}
		#endregion

		#region Task redefinition

		/// <summary>
		/// Declared async void, so callers cannot await it. The list is complete only when
		/// UpdateView runs at the end.
		/// </summary>
		public async override void CreateDataList()
		{
			try
			{
				ShowProgress(""); 
				// A new list each time keeps repeated appearances from duplicating entries.
				DataList = new VMUIComponentList<VMListEntry>();

				var card = CardManager.Instance.CardData;
				// Computed once and captured, so the button text and the click branch always
				// agree.
				bool cardHasOperations = CardHasOperations(card);

				// The click body runs through Task.Run, so ResetFilter, the analytics call and
				// navigation execute on a thread-pool thread.
				OperationsButton = new VMUIComponentButton 
				{
					Text = cardHasOperations ? LanguageService["Controls_Label_btnOperations", "!OPERAÇÕES!", Core.Language.TextResource.CONTROLS] : LanguageService["Controls_Label_btnMovements", "!MOVIMENTOS!", Core.Language.TextResource.CONTROLS]
					                                ,OnClick = async () => await Task.Run(()=> 
				                                {
													 CardManager.Instance.ResetFilter();

													 if (cardHasOperations)
													 {
							                             EvreTor.Instance.AnalyticsService.NavigateToScreen(Core.Utils.AnalyticsEvents.CardsDetailNav, Core.Utils.AnalyticsEvents.CardOperationsNav);
														 NavigationService.GoToCardOperations();
													 }
													 else
				                                     {
				                                         EvreTor.Instance.AnalyticsService.NavigateToScreen(Core.Utils.AnalyticsEvents.CardsDetailNav, Core.Utils.AnalyticsEvents.CardMovementsNav);
				                                         // The second argument tells the movements screen
				                                         // whether the card has credit card properties.
				                                         NavigationService.GoToCardMovements(null, Core.ViewModels.Cards.CardHelper.HasCreditCardProperties(card.NrCartao));
				                                     }
				                                 
				                                })};

				// Awaited so the balance step finishes before the field entries are appended and
				// UpdateView runs.
				if (Core.ViewModels.Cards.CardHelper.HasCreditCardProperties(card.NrCartao))
				{
					await CreateGetCreditCardDetailTask(card, false);
				}
				else
				{
					await AddBalanceListEntries();
				}

				var accountNumberTitle = LanguageService["Controls_Label_lblNumConta", "!Nº CONTA!", Core.Language.TextResource.CONTROLS];
				var cardNumberTitle = LanguageService["Controls_Label_lblNCartao_Colon", "!Nº CARTÃO!", Core.Language.TextResource.CONTROLS];
				var cardNameTitle = LanguageService["Controls_Label_lblNomeCartao", "!NOME NO CARTÃO!", Core.Language.TextResource.CONTROLS];
				var cardTypeTitle = LanguageService["Controls_Label_lblTipoCartao", "!TIPO!", Core.Language.TextResource.CONTROLS];
				var cardExpireDateTitle = LanguageService["Controls_Label_lblValidadeCartao", "!VALIDADE!", Core.Language.TextResource.CONTROLS];
				var cardSituationTitle = LanguageService["Controls_Label_lblSituacaoCartao", "!SITUAÇÃO!", Core.Language.TextResource.CONTROLS];


                // Cards with credit card properties show the card account number NrContaCartao;
                // all other cards show NrConta.
                var accountNumber = Core.ViewModels.Cards.CardHelper.HasCreditCardProperties(card.NrCartao) ? card.NrContaCartao : card.NrConta;

				AccountNumberListEntry = new VMListEntrySubtitleInline(accountNumberTitle, accountNumber,
				                                                       SubtitleInlineType.BoldLabel, null);
				// The card number is masked by ProtectCard and, like the validity date below,
				// forced onto a single line.
				CardNumberListEntry = new VMListEntrySubtitleInline(cardNumberTitle, Core.ViewModels.Cards.CardHelper.ProtectCard(card.NrCartao),
				                                                    SubtitleInlineType.BoldLabel, null);
				CardNumberListEntry.SubtitleLabel.NumberOfLines = 1;
				CardNumberListEntry.SubtitleLabel.ForceNumberOfLines = true;
				CardNameListEntry = new VMListEntrySubtitleInline(cardNameTitle, card.NomeCliente,
				                                                  SubtitleInlineType.BoldLabel, null);
				CardTypeListEntry = new VMListEntrySubtitleInline(cardTypeTitle, Core.ViewModels.Cards.CardHelper.GetCardTypeName(
					Core.ViewModels.Cards.CardHelper.GetCardType(card.NrCartao)), SubtitleInlineType.BoldLabel, null);
				CardValListEntry = new VMListEntrySubtitleInline(cardExpireDateTitle, card.DataValidade,
				                                                 SubtitleInlineType.BoldLabel, null);
				CardValListEntry.SubtitleLabel.NumberOfLines = 1;
				CardValListEntry.SubtitleLabel.ForceNumberOfLines = true;
				CardSituationListEntry = new VMListEntrySubtitleInline(cardSituationTitle, card.SituacaoCartao,
				                                                       SubtitleInlineType.BoldLabel, null);

                AddInformationListEntries();


				// The six fields are appended in this fixed order on every build.
				DataList.List.Add(AccountNumberListEntry);
				DataList.List.Add(CardNumberListEntry);
				DataList.List.Add(CardNameListEntry);
				DataList.List.Add(CardTypeListEntry);
				DataList.List.Add(CardValListEntry);
				DataList.List.Add(CardSituationListEntry);

				UpdateView();
			}
			finally
			{
				HideProgress();
			}
		}

		/// <summary>
		/// Returns true when any of three tests holds. First, the card is not CoBranded and has
		/// credit card properties or is Befree. Second, its card wallet state is Step4 and the
		/// device platform is iOS. Third, it is a debit card. For example, a CoBranded credit card
		/// on Android at another wallet step that is not debit gives false, so the button reads
		/// movements.
		/// </summary>
		private bool CardHasOperations(meltania.Proxies.ConsultaCartoesOutputCartao card)
		{
			bool isPCOperationsCard = !Core.ViewModels.Cards.CardHelper.GetCardType(card.NrCartao)
			                                     .Equals(Core.ViewModels.Cards.CardHelper.CardType.CoBranded) &&
			                (Core.ViewModels.Cards.CardHelper.HasCreditCardProperties(card.NrCartao) ||
			                 Core.ViewModels.Cards.CardHelper.IsBefree(card.NrCartao));

			bool isCWOperationsCard = Core.ViewModels.Cards.CardHelper.GetCWProcessState(card) == Core.Application.CardWallet.CwActivationStatus.Step4 && 
				AlriTo.Core.Utils.Environment.DeviceInfo.GetDeviceInfo().Platform == meltania.Proxies.Platform.IOs;
			
            // Reads CardManager.Instance.CardData rather than the card parameter; in
            // CreateDataList these are the same card.
            bool isDebitCard = Core.ViewModels.Cards.CardHelper.IsDebit(CardManager.Instance.CardData.NrCartao);
			return isPCOperationsCard || isCWOperationsCard ||isDebitCard;
		}

		protected override void DefineEntriesForRequestData(AlriTo.Core.Data.CartaoCreditoRequestData cartaoCreditoRequestData)
		{
			base.DefineEntriesForRequestData(cartaoCreditoRequestData);
			// Debit cards show only SaldoDisponivelContaCartao; other types add
			// SaldoDisponivelContaPrestacaoes. With 500 and 200, a debit card shows 500 and any
			// other type shows 700.
			var balance = Core.ViewModels.Cards.CardHelper.GetCardType(CardManager.Instance.CardData.NrCartao) == Core.ViewModels.Cards.CardHelper.CardType.Debito
							? cartaoCreditoRequestData.SaldoDisponivelContaCartao
							: cartaoCreditoRequestData.SaldoDisponivelContaCartao +
							  cartaoCreditoRequestData.SaldoDisponivelContaPrestacaoes;

			DefineAvailableBalanceListEntry(balance);
		}


		#endregion


	}
}
