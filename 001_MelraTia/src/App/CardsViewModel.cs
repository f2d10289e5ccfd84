/*
 * Builds the card screen's two lists, one of virtual and one of physical payment cards, from two
 * card queries. The screen loads the cards when it appears: it clears both request caches, then
 * queries physical cards and then virtual cards one after the other. Each result reaches
 * CallWebServiceSucceed, which stores it in EvreTor by the current TypeToLoad. Once both are
 * stored, the lists are rebuilt from that stored data. Tapping a card either opens its detail or
 * operations screen, starts an activation request for an inactive physical card, or opens the flow
 * for requesting a new card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Utils;

using MelraTia.Core.Application.CardWallet;
using MelraTia.Core.ContentLoader;
using MelraTia.Core.Enum;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels;
using MelraTia.Core.ViewModels.Cards;

using meltania.Proxies;

using DorroVan;

namespace MelraTia.App
{
    public class CardsViewModel : FennoVikBaseViewModel
    {
        /// <summary>
        /// Both lists are replaced with new instances on every rebuild and on a data-unavailable
        /// error, so code holding an old reference keeps showing stale entries; the view reads them
        /// after UpdateView.
        /// </summary>
        public VMUIComponentList<VMListEntry> PhysicalCardList;
        public VMUIComponentList<VMListEntry> VirtualCardList;

        /// <summary>
        /// Passed as the origin screen with every analytics event this model sends.
        /// </summary>
        public override string AnalyticsScreenName => AnalyticsEvents.CardsNav;

        /// <summary>
        /// Expression-bodied, so each read builds a new entry instead of sharing one instance
        /// between lists.
        /// </summary>
        public VMListEntryDetail NoCardsDetailEntry => new VMListEntryDetail(
            LanguageService[
                "Ecra_Message_No_Cards",
                "!Não existem cartões associados a esta adesão!",
                TextResource.MESSAGE],
            1, 
            EntryDetailType.DARK_BACKGROUND);

        public VMListEntryEmpty EmptySpacingEntry => new VMListEntryEmpty(1);

        /// <summary>
        /// Tab titles are in virtual-then-physical order.
        /// </summary>
        public List<string> CardTabNames => new List<string>
        {
            LanguageService["Ecra_Message_Card_Tab_Virtual", "!Virtuais!", TextResource.ECRAS],
            LanguageService["Ecra_Message_Card_Tab_Physical", "!Físicos!", TextResource.ECRAS]
        };

        /// <summary>
        /// Shared between the request lambdas and CallWebServiceSucceed: it must hold the type of
        /// the request whose reply is being handled, so the two queries have to run one after the
        /// other, never in parallel.
        /// </summary>
        private CmdCardTypes TypeToLoad { get; set; }

        public CardsViewModel()
        {
            Title = LanguageService["Menu_Title_Cartoes", "!Cartões!", TextResource.MENUS];
        }

        /// <summary>
        /// async void override: any exception from the queries or list building is caught here, and
        /// the progress indicator is hidden in every case.
        /// </summary>
        public override async void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cards");

            base.ViewWillAppear();
            // Both request caches are cleared before reloading, so CanRequestCard is worked out
            // again from fresh data on each appearance.
            EvreTor.Instance.CmdClearVCRCacheData();
            EvreTor.Instance.CmdClearPCRCacheData();
            ShowProgress("");
            try
            {
                ServiceCalled = nameof(ConsultaCartoes);
                EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.ConsultaCartoesPhysical, AnalyticsScreenName), AnalyticsScreenName);
                // TypeToLoad is set inside the lambda just before the call, so it is already
                // Physical when CallWebServiceSucceed stores this reply.
                await CallWebService(async () =>
                {
                    TypeToLoad = CmdCardTypes.Physical;
                    return await ServiceManager.Current.Invoke<ConsultaCartoes>(new CartaoData() { Type = (int)TypeToLoad });
                }, false, "");
                EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.ConsultaCartoesVirtual, AnalyticsScreenName), AnalyticsScreenName);
                await CallWebService(async () =>
                {
                    TypeToLoad = CmdCardTypes.Virtual;
                    return await ServiceManager.Current.Invoke<ConsultaCartoes>(new CartaoData() { Type = (int)TypeToLoad });
                }, false, "");
                // The lists are built only after both calls complete, because they read the
                // application-level card data that CallWebServiceSucceed stores, and the physical
                // request cache (CanRequestCard) is refreshed from that data first.
                await EvreTor.Instance.CmdPCRCache.CheckUpdatePCRValidAccounts();
                await CreateCardsListAsync();
            }
            catch (Exception) { }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Virtual cards are built first and physical cards second, with one UpdateView at the end
        /// so the view refreshes once with both lists complete.
        /// </summary>
        private async Task CreateCardsListAsync()
        {
            VirtualCardList = new VMUIComponentList<VMListEntry>();
            PhysicalCardList = new VMUIComponentList<VMListEntry>();

            await PopulateVirtualCardListAsync();
            await PopulatePhysicalCardListAsync();
            UpdateView();
        }

        /// <summary>
        /// Physical list layout: spacing, an instruction line, each card whose situation code is in
        /// the valid set, then a new-card entry only when the physical request cache allows it. An
        /// empty physical result gets no no-cards message, unlike the virtual list.
        /// </summary>
        private async Task PopulatePhysicalCardListAsync()
        {
            var validSituationCodes = CardHelper.GetValidCardSituationCodes(true);
            // The null-conditional chain leaves cardsInShowSituation null when there is no
            // physical data, so the loop below then lists no cards.
            var cardsInShowSituation =
                EvreTor.Instance.PhysicalCardsData?.Cartoes?
                    .Where(card => validSituationCodes.Contains(card.CodigoSituacaoCartao))
                    .ToList();

            PhysicalCardList.List.Add(new VMListEntryEmpty(2));
            PhysicalCardList.List.Add(new VMListEntryDetail(
                LanguageService[
                    "Ecra_Message_SeleccioneCartao",
                    "!Seleccione um cartão para aceder às suas opções!",
                    TextResource.MESSAGE],
                1, 
                EntryDetailType.DARK_BACKGROUND));

            foreach (var consultaCartoesOutputCartao in cardsInShowSituation ?? Enumerable.Empty<ConsultaCartoesOutputCartao>())
            {
                var card = await GetCardFrom(
                    consultaCartoesOutputCartao,
                    async () => await PhysicalCardTappedAsync(consultaCartoesOutputCartao));
                PhysicalCardList.List.Add(card);
            }

            // CanRequestCard was refreshed by CheckUpdatePCRValidAccounts in ViewWillAppear before
            // this list was built.
            if (EvreTor.Instance.CmdPCRCache.CanRequestCard)
            {
                AddNewCardEntryTo(PhysicalCardList, CmdCardTypes.Physical);
            }
        }

        /// <summary>
        /// A null, card-less or empty virtual result gives spacing, the no-cards message and a
        /// new-card entry; in that case the new-card entry does not depend on CanRequestCard.
        /// </summary>
        private async Task PopulateVirtualCardListAsync() 
        {
            CartaoRequestData cardsData = EvreTor.Instance.VirtualCardsData;

            // Covers null data, a null card list and an empty list together.
            if (cardsData == null || cardsData.Cartoes == null || cardsData.Cartoes.Count == 0)
            {
                VirtualCardList.List.Add(EmptySpacingEntry);
                VirtualCardList.List.Add(NoCardsDetailEntry);
                AddNewCardEntryTo(VirtualCardList, CmdCardTypes.Virtual);
                return;
            }
            VirtualCardList.List.Add(new VMListEntryEmpty(2));
            VirtualCardList.List.Add(new VMListEntryDetail(
                LanguageService[
                    "Ecra_Message_SeleccioneCartao",
                    "!Seleccione um cartão para aceder às suas opções!",
                    TextResource.MESSAGE],
                1,
                EntryDetailType.DARK_BACKGROUND));
            await AddVirtualCardsToListAsync(cardsData.Cartoes);
            // With cards present, the new-card entry is shown only when the virtual request cache
            // allows it.
            if (EvreTor.Instance.CmdVCRCache.CanRequestCard)
            {
                AddNewCardEntryTo(VirtualCardList, CmdCardTypes.Virtual);
            }
        }

        /// <summary>
        /// Virtual cards are not filtered by situation code, unlike physical ones.
        /// </summary>
        private async Task AddVirtualCardsToListAsync(List<ConsultaCartoesOutputCartao> cardsList)
        {
            foreach (var virtualCard in cardsList)
            {
                // A card with no card account number is treated as debit, any other as credit; the
                // image URL comes from content resources, with a built-in default for each kind.
                var isDebit = string.IsNullOrEmpty(virtualCard.NrContaCartao);
                string imageUrl = isDebit
                    ? LanguageService["cmd_debit_card_image", "https://cdn.cardissuer.example/PublishingImages/wallet-debit-card.png", TextResource.CUSTOM_CONTENTS]
                    : LanguageService["cmd_credit_card_image", "https://cdn.cardissuer.example/PublishingImages/wallet-credit-card.png", TextResource.CUSTOM_CONTENTS];

                var card = await GetCardFrom(virtualCard, async () => await VirtualCardTappedAsync(virtualCard), imageUrl);
                VirtualCardList.List.Add(card);
            }
        }

        public override void ShowUnavailableMessage(string title)
        {
            base.ShowUnavailableMessage(title);
        }
        /// <summary>
        /// Routes each reply by its data type: activation challenge data comes from the request in
        /// PhysicalCardTappedAsync and leads to the activation screen; card query data is stored by
        /// TypeToLoad; anything else goes to the base handling.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ChallengePositionsData challengePositions:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.CardActivateNav);
                    NavigationService.GoToCardActivate(challengePositions);
                    break;
                case CartaoRequestData cartaoRequestData:
                    if (TypeToLoad == CmdCardTypes.Virtual)
                    {
                        // Only the virtual branch refreshes its request cache here; the physical
                        // cache is refreshed in ViewWillAppear after both queries.
                        EvreTor.Instance.VirtualCardsData = cartaoRequestData;
                        EvreTor.Instance.CmdVCRCache.CheckUpdateVCRValidAccounts();
                    }
                    else
                    {
                        EvreTor.Instance.PhysicalCardsData = cartaoRequestData;
                    }
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            };
        }

        /// <summary>
        /// After the base handling, both tabs are replaced with a single message entry showing the
        /// exception message.
        /// </summary>
        public override void CallWebServiceDataUnavailable(DataUnavailableException ex)
        {
            base.CallWebServiceDataUnavailable(ex);
            ShowDataUnavailable(ex.Message);
        }

        public void ShowDataUnavailable(string message)
        {
            PhysicalCardList = new VMUIComponentList<VMListEntry>();
            PhysicalCardList.List.Add(new VMListEntryMessage(message));
            VirtualCardList = new VMUIComponentList<VMListEntry>();
            VirtualCardList.List.Add(new VMListEntryMessage(message));

            UpdateView();
        }

        /// <summary>
        /// Builds one card entry. A non-empty virtualCardImageUrl marks the card as virtual: its
        /// image is fetched from that URL and it is always shown as active. Physical cards start
        /// with the default image and take their active state from the situation code.
        /// </summary>
        private async Task<VMListEntryCard> GetCardFrom(
            ConsultaCartoesOutputCartao consultaCartoesOutputCartao, 
            Func<Task> onClick,
            string virtualCardImageUrl = "")
        {
            // The local card image folder is listed once per card; without the folder an empty
            // list is used, and resource-based images are skipped further down.
            var hasCardImagesFolder = await LocalFolder.ExistsFolder(ContentController.BaseFolderCards);
            var cardImagesList = hasCardImagesFolder
                ? await LocalFolder.GetFiles(ContentController.BaseFolderCards)
                : new List<string>();

            // Resource lookup key is the card designation with spaces removed, for example "Cartao
            // Azul" becomes "CartaoAzul".
            var key = consultaCartoesOutputCartao.DesignacaoCartao.Replace(" ", string.Empty);
            var text = consultaCartoesOutputCartao.DesignacaoCartao;
            var image = "ca_default";
            bool orientation = false;

            if (!string.IsNullOrEmpty(virtualCardImageUrl))
            {
                image = await ContentController.Instance.UpdateCard(virtualCardImageUrl, cardImagesList);
                // A newly obtained image is added to the local list so the later UpdateCard call
                // within this method sees it as present.
                if (image != "ca_default" && !cardImagesList.Contains(image))
                {
                    cardImagesList.Add(image);
                }
            }

            //Replace image and text if available
            if (CardManager.Instance.CardResources != null 
                && CardManager.Instance.CardResources.ContainsKey(key) 
                && hasCardImagesFolder)
            {
                // When a resource matches the key, its name, image and orientation override the
                // defaults, and for a virtual card also the image fetched from the URL above.
                var card = CardHelper.GetCard(key, consultaCartoesOutputCartao);

                if (card != null)
                {
                    text = CardHelper.GetCardName(key, consultaCartoesOutputCartao);
                    image = await ContentController.Instance.UpdateCard(card.ImageURL, cardImagesList);
                    orientation = card.Orientation;
                    if (image != "ca_default" && !cardImagesList.Contains(image))
                    {
                        cardImagesList.Add(image);
                    }
                }
            }

            // Card number is passed through ProtectCard before display; the card wallet badge
            // shows only when the card wallet process state is Step4.
            var cardListEntry = new VMListEntryCard
            {
                CardTitle = new VMUIComponentLabel
                {
                    Text = text,
                    NumberOfLines = 1
                },
                ActivateCardTitle = new VMUIComponentLabel
                {
                    Text = LanguageService["Controls_lbl_btnActivar", "!Activar!", TextResource.CONTROLS].ToUpper(),
                    NumberOfLines = 1
                },
                CardButton = new VMUIComponentButton
                {
                    ImageName = image,
                    OnClick = onClick
                },
                CardIsActive =
                    !string.IsNullOrEmpty(virtualCardImageUrl) ||
                    CardHelper.GetCardIsActiveFromValidSituationCodes(consultaCartoesOutputCartao.CodigoSituacaoCartao),
                CardNameHolder = new VMUIComponentLabel
                {
                    Text = consultaCartoesOutputCartao.NomeCliente, 
                    NumberOfLines = 1
                },
                CardNumber = new VMUIComponentLabel
                {
                    Text = CardHelper.ProtectCard(consultaCartoesOutputCartao.NrCartao), 
                    NumberOfLines = 1
                },
                CardExpireDate = new VMUIComponentLabel
                {
                    Text = consultaCartoesOutputCartao.DataValidade,
                    NumberOfLines = 1
                },
                ExpireLabel = new VMUIComponentLabel
                {
                    Text = LanguageService["Controls_lbl_ValidoAte", "!Valido até!", TextResource.CONTROLS].ToUpper(),
                    NumberOfLines = 1
                },
                CardImageOrientation = CardHelper.GetCardImageOrientation(orientation),
                HasCardWallet = CardHelper.GetCWProcessState(consultaCartoesOutputCartao) == CwActivationStatus.Step4,
            };
            
            return cardListEntry;
        }

        /// <summary>
        /// Appends a placeholder card with every label hidden and IsNewCard set; tapping it opens
        /// the request flow for the given type.
        /// </summary>
        private void AddNewCardEntryTo(VMUIComponentList<VMListEntry> list, CmdCardTypes type)
        {
            list.List.Add(new VMListEntryCard
            {
                CardTitle = new VMUIComponentLabel { IsVisible = false },
                ActivateCardTitle = new VMUIComponentLabel { IsVisible = false },
                CardButton = new VMUIComponentButton { Image = string.Empty, OnClick = async () => await GoToCreateCardAsync(type) },
                CardIsActive = true,
                CardNameHolder = new VMUIComponentLabel { IsVisible = false },
                CardNumber = new VMUIComponentLabel { IsVisible = false },
                CardExpireDate = new VMUIComponentLabel { IsVisible = false },
                ExpireLabel = new VMUIComponentLabel { IsVisible = false },
                CardImageOrientation = CardImageOrientation.Left,
                HasCardWallet = false,
                IsNewCard = true
            });
        }

        /// <summary>
        /// Virtual goes to the VCR association screen and physical to the PCR card list; any other
        /// type does nothing.
        /// </summary>
        private async Task GoToCreateCardAsync(CmdCardTypes type)
        {
            switch (type)
            {
                case CmdCardTypes.Virtual:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.CmdVCRAssociateNav);
                    NavigationService.GoToCmdVCRAssociateCard();
                    break;
                case CmdCardTypes.Physical:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.CmdPCRAssociateNav);
                    NavigationService.GoToCmdPCRCardList();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Cards whose number maps to type NA only get an unavailable alert. Any other card is
        /// stored in CardManager first, so the activation and detail screens can read it.
        /// </summary>
        private async Task PhysicalCardTappedAsync(ConsultaCartoesOutputCartao consultaCartoesOutputCartao)
        {
            if (CardHelper.GetCardType(consultaCartoesOutputCartao.NrCartao) == CardHelper.CardType.NA)
            {
                var title = string.Format(LanguageService["Ecra_Message_titulo_indisponivel", "{0} indisponível", TextResource.MESSAGE], "");
                var message = LanguageService[
                    "Ecra_Message_indisponivel",
                    "!De momento, a operação pretendida não se encontra disponível.\nPor favor, tente mais tarde.!",
                    TextResource.MESSAGE];

                EvreTor.Instance.AlertsService.ShowAlert(title, LanguageService[
                    "Ecra_Message_indisponivel",
                    "!De momento, a operação pretendida não se encontra disponível.\nPor favor, tente mais tarde.!",
                    TextResource.MESSAGE], "Ok", null, true);
            }
            else
            {
                CardManager.Instance.CardData = consultaCartoesOutputCartao;
                // For an inactive card, the activation request's reply is cast to
                // ChallengePositionsData, so CallWebServiceSucceed's challenge branch opens the
                // activation screen.
                if (!CardHelper.GetCardIsActiveFromValidSituationCodes(consultaCartoesOutputCartao.CodigoSituacaoCartao))
                {
                    var request = new ActivarCartaoData
                    {
                        NrCartao = consultaCartoesOutputCartao.NrCartao,
                        AccaoPretendida = "02"
                    };

                    EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.InserirRetirarCartaoListaNegra, AnalyticsScreenName), AnalyticsScreenName);
                    ServiceCalled = nameof(InserirRetirarCartaoListaNegra);
                    await CallWebService(async () => await ServiceManager.Current.Invoke<InserirRetirarCartaoListaNegra>(request) as ChallengePositionsData, true, "");
                }
                else
                {
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardsNav, AnalyticsEvents.CardsDetailNav);
                    // Sends one extra analytics interaction when the designation is recognised by
                    // IsGR8; navigation to the detail screen is the same either way.
                    if (consultaCartoesOutputCartao != null && !string.IsNullOrEmpty(consultaCartoesOutputCartao.DesignacaoCartao) && CardHelper.IsGR8(consultaCartoesOutputCartao.DesignacaoCartao))
                        EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.CardsList, InteractionType.Button, InteractionNames.CartaoGR8);

                    NavigationService.GoToCardDetail();
                }
            }
        }

        /// <summary>
        /// Virtual cards open their operations screen directly, with no type or activation check,
        /// after being stored in CardManager.
        /// </summary>
        private async Task VirtualCardTappedAsync(ConsultaCartoesOutputCartao consultaCartoesOutputCartao)
        {
            CardManager.Instance.CardData = consultaCartoesOutputCartao;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardsNav, AnalyticsEvents.CardsVCOperations);
            NavigationService.GoToCardsVCOperations();
        }
    }
}
