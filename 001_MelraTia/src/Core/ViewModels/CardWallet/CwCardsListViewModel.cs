/*
 * Builds the list of cards that can be used with the device wallet and routes a tapped card to
 * activation or wallet screens. Each time the view appears, CreateDataList sends three requests:
 * wallet cards, physical cards and virtual cards. CallWebServiceSucceed stores each reply on
 * EvreTor.Instance and sets a load flag. Only when all three flags are set does
 * GetValidCardsForWalletAsync merge the data and WriteCardsListAsync turn it into display entries.
 * A tapped entry stores the card in CardManager.Instance.CardData, which later screens read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.CardWallets;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Application.CardWallet;
using MelraTia.Core.ContentLoader;
using MelraTia.Core.Enum;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Language;
using MelraTia.Core.Output.CardWallets;
using MelraTia.Core.Services;
using MelraTia.Core.Services.CardWallets;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.Cards;
using meltania.Proxies;
using DorroVan;

namespace MelraTia.Core.ViewModels.CardWallet
{
    public class CwCardsListViewModel : CABaseViewModel
    {
        /// <summary>
        /// The three load flags are set as each reply arrives, in whatever order they come; the
        /// list is built only once all three are true, so a failed request leaves the list unbuilt.
        /// </summary>
        bool LoadedWalletCards;
        bool LoadedPhysicalCards;
        bool LoadedVirtualCards;

        public override string AnalyticsScreenName => AnalyticsEvents.CWCardsListNav;

        /// <summary>
        /// Replaced with a fresh list each time WriteCardsListAsync runs, and filled in the same
        /// order as the filtered cards.
        /// </summary>
        public List<VMListEntryCard> CardsList
        {
            get;
            set;
        }

        public string MessageText
        {
            get => LanguageService["Message_label_ap_select_account", "!Seleccione conta a associar ao cartão.!", TextResource.MESSAGE];
        }
        public string EmptyListMessage
        {
            get => LanguageService["Ecra_Message_No_Cards", "!Não existem cartões associados a esta adesão!", TextResource.MESSAGE];
        }
        public string CardImageUrl
        {
            get => LanguageService["cmd_default_card_image", "https://cdn.bank.example/PublishingImages/Apple%20Pay/CARTAO%20APPLE%20PAY%20wallet.png", TextResource.CUSTOM_CONTENTS];
        }

        /// <summary>
        /// Holds which card type the last ConsultaCartoes request asked for; CallWebServiceSucceed
        /// reads it to decide whether a CartaoRequestData reply is virtual or physical data.
        /// </summary>
        CmdCardTypes TypeToLoad { get; set; }

        public CwCardsListViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Message_Label_applepay", "!Apple Pay!", TextResource.MESSAGE];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cwcardslist");

            base.ViewWillAppear();

            // The flags are cleared on every appearance so that returning to the screen reloads
            // all three sources before the list is rebuilt.
            LoadedWalletCards = false;
            LoadedPhysicalCards = false;
            LoadedVirtualCards = false;

            CreateDataList();
        }

        /// <summary>
        /// The three requests are awaited one after another, and TypeToLoad is set inside each
        /// lambda just before its request. A reply is therefore tagged by whatever value TypeToLoad
        /// has when it is handled, so this order and the shared field must stay in step.
        /// </summary>
        public async void CreateDataList()
        {
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaCartoesWallet>(new ConsultaCartoesWalletInputData
            {
                Wallet = Environment.GetCwWalletCode()
            }));

            await CallWebService(async () =>
            {
                TypeToLoad = CmdCardTypes.Physical;

                return await ServiceManager.Current.Invoke<ConsultaCartoes>(new CartaoData { Type = (int)TypeToLoad });
            }, false);

            await CallWebService(async () =>
            {
                TypeToLoad = CmdCardTypes.Virtual;

                return await ServiceManager.Current.Invoke<ConsultaCartoes>(new CartaoData { Type = (int)TypeToLoad });
            }, false);
        }

        /// <summary>
        /// Dispatches on the reply type: an activation challenge navigates, while the three data
        /// replies each store data and set a flag, then try to build the list.
        /// </summary>
        public async override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                // Reached through CardTapped's InsertRemoveBlackListCard request for an inactive
                // physical card.
                case ChallengePositionsData challengePositionsData:
                    NavigationService.GoToCardActivate(challengePositionsData);
                    break;
                case ConsultaCartoesWalletOutputData consultaCartoesWalletOutput:
                    EvreTor.Instance.CardsWalletData = consultaCartoesWalletOutput;

                    LoadedWalletCards = true;
                    await GetValidCardsForWalletAsync();
                    break;
                case CartaoRequestData cartaoRequestData:
                    if (TypeToLoad == CmdCardTypes.Virtual)
                    {
                        EvreTor.Instance.VirtualCardsData = cartaoRequestData;
                        EvreTor.Instance.CmdVCRCache.CheckUpdateVCRValidAccounts();

                        LoadedVirtualCards = true;
                    }
                    else
                    {
                        EvreTor.Instance.PhysicalCardsData = cartaoRequestData;
                        // The physical cache check is awaited before the flag is set, while the
                        // virtual one above is called without awaiting.
                        await EvreTor.Instance.CmdPCRCache.CheckUpdatePCRValidAccounts();

                        LoadedPhysicalCards = true;
                    }

                    // Called after every data reply; it returns at once until the last of the
                    // three replies has set its flag.
                    await GetValidCardsForWalletAsync();

                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        public override void CallWebServiceFailed(System.Exception ex, bool invalidateApplication = true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);

            // Refreshes every bound property after the base failure handling, so the view redraws
            // with whatever data is currently held.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Merges the three sources. Each wallet card adds the physical card with the same
        /// NrCartao. Each virtual card then replaces any physical card whose NrCartaoVirtual equals
        /// the virtual card's NrCartao, and virtual cards are added even if the wallet does not
        /// list them. For example, wallet [A, B], physical A (NrCartaoVirtual V1) and B, and
        /// virtual [V1] give [A, B] and then [B, V1].
        /// </summary>
        async Task GetValidCardsForWalletAsync()
        {
            if (!(LoadedWalletCards && LoadedVirtualCards && LoadedPhysicalCards))
                return;

            List<ConsultaCartoesOutputCartao> validCards = new List<ConsultaCartoesOutputCartao>();

            if (EvreTor.Instance.CardsWalletData?.Cartoes != null)
            {
                foreach (ConsultaCartoesWalletOutputCartao card in EvreTor.Instance.CardsWalletData.Cartoes)
                {
                    ConsultaCartoesOutputCartao walletCardMatch = EvreTor.Instance.PhysicalCardsData?.Cartoes?.FirstOrDefault(c => c.NrCartao == card.NrCartao);
                    if (walletCardMatch != null)
                    {
                        validCards.Add(walletCardMatch);
                    }
                }
            }

            if (EvreTor.Instance.VirtualCardsData?.Cartoes != null)
            {
                foreach (ConsultaCartoesOutputCartao virtualCard in EvreTor.Instance.VirtualCardsData.Cartoes)
                {
                    ConsultaCartoesOutputCartao cardMatch = EvreTor.Instance.PhysicalCardsData?.Cartoes?.FirstOrDefault(c => c.NrCartaoVirtual == virtualCard.NrCartao);
                    if (cardMatch != null)
                    {
                        // List.Remove drops only the first matching reference and does nothing if
                        // it is absent, so a physical card listed twice in the wallet keeps one
                        // copy.
                        validCards.Remove(cardMatch);
                    }

                    validCards.Add(virtualCard);
                }
            }

            EvreTor.Instance.CwValidWalletCardList = validCards;

            await WriteCardsListAsync();
        }

        /// <summary>
        /// Keeps a card if its situation code is in the valid set for its kind. A card is physical
        /// when NrCartaoVirtual is empty. A card is also kept if its code is in the second set and
        /// it already has HasCardWallet set.
        /// </summary>
        async Task WriteCardsListAsync()
        {
            CardsList = new List<VMListEntryCard>();
            List<ConsultaCartoesOutputCartao> validCards = new List<ConsultaCartoesOutputCartao>();

            foreach (var card in EvreTor.Instance.CwValidWalletCardList)
            {
                // The filter uses HasCardWallet as it arrived; the value is overwritten only
                // later, for cards that pass.
                List<string> validCodes = CardHelper.GetValidCardSituationCodes(string.IsNullOrEmpty(card.NrCartaoVirtual));
                List<string> validWithCWCodes = CardHelper.GetValidWithApplePayCardSituationCodes();

                if (validCodes.Contains(card.CodigoSituacaoCartao) || (validWithCWCodes.Contains(card.CodigoSituacaoCartao) && card.HasCardWallet))
                {
                    validCards.Add(card);
                }
            }

            if (validCards == null || validCards.Count == 0)
            {
                RaiseAllPropertiesChanged();
            }
            else
            {
                foreach (ConsultaCartoesOutputCartao consultaCartoesOutputCartao in validCards)
                {

                    // This changes the shared card objects held on EvreTor.Instance. HasCardWallet
                    // becomes true only when the activation process state is Step4, and CardTapped
                    // later uses it to choose a screen.
                    consultaCartoesOutputCartao.HasCardWallet = CardHelper.GetCWProcessState(consultaCartoesOutputCartao) == CwActivationStatus.Step4;
                    string versoImageUrl = string.Empty;

                    // Only virtual cards get a back image URL. An empty NrContaCartao picks the
                    // debit image and a filled one picks the credit image. Physical cards pass an
                    // empty string, so GetCardEntry skips that step.
                    if (!string.IsNullOrEmpty(consultaCartoesOutputCartao.NrCartaoVirtual))
                    {
                        versoImageUrl = string.IsNullOrEmpty(consultaCartoesOutputCartao.NrContaCartao) ? LanguageService["cmd_debit_card_image", "https://cdn.bank.example/PublishingImages/Apple%20Pay/CARTAO%20APPLE%20PAY%20wallet%20Conta%20Debito-01.png", TextResource.CUSTOM_CONTENTS] : LanguageService["cmd_credit_card_image", "https://cdn.bank.example/PublishingImages/Apple%20Pay/CARTAO%20APPLE%20PAY%20wallet%20Conta%20Credito-01.png", TextResource.CUSTOM_CONTENTS];
                    }

                    // Entries are awaited one at a time, so CardsList keeps the same order as
                    // validCards.
                    var card = await GetCardEntry(consultaCartoesOutputCartao, versoImageUrl);
                    CardsList.Add(card);
                }

                RaiseAllPropertiesChanged();
            }
        }

        /// <summary>
        /// Starts from the default skin: the designation as text, "ca_default" as the image and no
        /// orientation flag. A virtual image URL is applied first. A matching card resource then
        /// overrides text, image and orientation, so it wins over the virtual image.
        /// DesignacaoCartao must be non-null, because Replace is called on it to form the resource
        /// key.
        /// </summary>
        private async Task<VMListEntryCard> GetCardEntry(ConsultaCartoesOutputCartao consultaCartoesOutputCartao, string virtualCardImageUrl = "")
        {
            bool hasCardImagesFolder = await LocalFolder.ExistsFolder(ContentController.BaseFolderCards);

            // When the images folder is missing, an empty list is passed, and a card resource is
            // never applied.
            var cardImagesList = hasCardImagesFolder ? await LocalFolder.GetFiles(ContentController.BaseFolderCards) : new List<string>();

            string key = consultaCartoesOutputCartao.DesignacaoCartao.Replace(" ", System.String.Empty);

            //Default Card Skin
            string text = consultaCartoesOutputCartao.DesignacaoCartao;
            string image = "ca_default";
            bool orientation = false;

            if (!string.IsNullOrEmpty(virtualCardImageUrl))
            {
                image = await ContentController.Instance.UpdateCard(virtualCardImageUrl, cardImagesList);

                // Adds a newly fetched image name to the local list so the later UpdateCard call
                // sees it as already present.
                if (image != "ca_default" && !cardImagesList.Contains(image))
                {
                    cardImagesList.Add(image);
                }
            }

            if (CardManager.Instance.CardResources != null && CardManager.Instance.CardResources.ContainsKey(key) && hasCardImagesFolder)
            {
                Card card = CardHelper.GetCard(key, consultaCartoesOutputCartao);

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

            string formattedNumberToDisplay = System.String.Empty;
            string title = string.IsNullOrEmpty(consultaCartoesOutputCartao.NrContaCartao) ? LanguageService["Controls_Label_lblIban", "!IBAN!", TextResource.CONTROLS] : LanguageService["Controls_Label_lblNumeroContaCartao", "!Número de Conta cartão!", TextResource.CONTROLS];
            // With no card account number, the line shows the IBAN label and the IBAN looked up
            // from NrConta. Otherwise it shows the card-account label and NrContaCartao, for
            // example the label, a space, then the number.
            string accountNumberToDisplay = string.IsNullOrEmpty(consultaCartoesOutputCartao.NrContaCartao) ? await GetCurrentAccountIBANAsync(consultaCartoesOutputCartao.NrConta) : consultaCartoesOutputCartao.NrContaCartao;

            formattedNumberToDisplay = title + " " + accountNumberToDisplay;

            VMListEntryCard entry = new VMListEntryCard
            {
                CardTitle = new VMUIComponentLabel { Text = text, NumberOfLines = 1 },
                ActivateCardTitle = new VMUIComponentLabel { Text = LanguageService["Controls_lbl_btnActivar", "!Activar!", MelraTia.Core.Language.TextResource.CONTROLS].ToUpper(), NumberOfLines = 1 },
                CardButton = new VMUIComponentButton { ImageName = image, OnClick = async () => await CardTapped(consultaCartoesOutputCartao) },
                CardIsActive = CardHelper.GetCardIsActiveFromValidSituationCodes(consultaCartoesOutputCartao.CodigoSituacaoCartao),
                CardNameHolder = new VMUIComponentLabel { Text = consultaCartoesOutputCartao.NomeCliente, NumberOfLines = 1 },
                CardNumber = new VMUIComponentLabel { Text = formattedNumberToDisplay, NumberOfLines = 1 },
                CardExpireDate = new VMUIComponentLabel { Text = consultaCartoesOutputCartao.DataValidade, NumberOfLines = 1 },
                ExpireLabel = new VMUIComponentLabel { Text = LanguageService["Controls_lbl_ValidoAte", "!Valido até!", MelraTia.Core.Language.TextResource.CONTROLS].ToUpper(), NumberOfLines = 1 },
                CardImageOrientation = CardHelper.GetCardImageOrientation(orientation),
                HasCardWallet = consultaCartoesOutputCartao.HasCardWallet
            };

            return entry;
        }

        /// <summary>
        /// A physical card whose number maps to CardType.NA only shows an unavailable alert, with
        /// the title placeholder filled by an empty string. Any other card is first stored as
        /// CardManager.Instance.CardData. An inactive physical card starts the activation request.
        /// All remaining cards navigate by HasCardWallet, and virtual cards never take the
        /// activation path.
        /// </summary>
        async Task CardTapped(ConsultaCartoesOutputCartao consultaCartoesOutputCartao)
        {
            bool isPhysical = string.IsNullOrEmpty(consultaCartoesOutputCartao.NrCartaoVirtual);

            if (isPhysical && CardHelper.GetCardType(consultaCartoesOutputCartao.NrCartao) == CardHelper.CardType.NA)
            {
                string title = string.Format(LanguageService["Ecra_Message_titulo_indisponivel", "{0} indisponível", TextResource.MESSAGE], System.String.Empty);
                string message = LanguageService["Ecra_Message_indisponivel", "!De momento, a operação pretendida não se encontra disponível.\nPor favor, tente mais tarde.!", TextResource.MESSAGE];

                EvreTor.Instance.AlertsService.ShowAlert(title, message, "Ok", null, true);
            }
            else
            {
                CardManager.Instance.CardData = consultaCartoesOutputCartao;

                if (isPhysical && !CardHelper.GetCardIsActiveFromValidSituationCodes(consultaCartoesOutputCartao.CodigoSituacaoCartao))
                {
                    ActivarCartaoData request = new ActivarCartaoData { NrCartao = consultaCartoesOutputCartao.NrCartao, AccaoPretendida = "02" };
                    // The reply returns through CallWebService to CallWebServiceSucceed, which
                    // navigates to card activation when it is ChallengePositionsData.
                    await CallWebService(async () => await InsertRemoveBlackListCard(request));
                }
                else
                {
                    if (CardManager.Instance.CardData.HasCardWallet)
                    {
                        NavigationService.GoToCwVCOperations();
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CWCardsListNav, AnalyticsEvents.CwVCOperations);
                    }
                    else
                    {
                        NavigationService.GoToCwActivation(false);
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CWCardsListNav, AnalyticsEvents.CWCardsActivationNav);
                    }
                }
            }
        }

        private async Task<ChallengePositionsData> InsertRemoveBlackListCard(ActivarCartaoData request)
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.InserirRetirarCartaoListaNegra, AnalyticsScreenName), AnalyticsScreenName);

            // The analytics event is logged before the call. The 'as' cast yields null if the
            // reply is of another output type.
            return await ServiceManager.Current.Invoke<InserirRetirarCartaoListaNegra>(request) as ChallengePositionsData;
        }

        public override void ShowHelp()
        {
            string title = LanguageService["Message_Label_mp_general_information", "!Informação!", TextResource.MESSAGE];
            string message = LanguageService["Message_Label_ap_list_label1", "!O serviço Apple Pay está disponível para Clientes titulares de contas depósito à ordem e de contas cartão elegíveis e que tenham cartão de débito ou de crédito activo associado à respectiva conta. Seguidamente, deve seleccionar a opção Apple Pay e escolher a conta à qual ficará associado o cartão virtual que vai criar. Em poucos passos pode iniciar as suas compras!!", TextResource.MESSAGE];

            // The close button text falls back to an empty string and is upper-cased like the
            // other labels.
            NavigationService.ShowInformationPopup(title, message, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), false);
        }
    }
}
