/*
 * Base screen for managing the current virtual card. ViewDidLoad shows the block state from the
 * cached card, then calls GetCardInfo and GetCardSecurity and fills masked display fields. Every
 * service result goes to CallWebServiceSucceed, which updates the fields and raises property
 * changes. The public actions block or activate the card, switch online payments, unmask the
 * number and code, and look up wallet cards before opening the wallet activation screen.
 * Subclasses change only the analytics name and back navigation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Language;
using MelraTia.Core.Output.Cartoes;
using MelraTia.Core.Output.CardWallets;
using MelraTia.Core.Services;
using MelraTia.Core.Services.Cartoes;
using MelraTia.Core.Services.CardWallets;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Core.ViewModels.Base;
using DorroVan;
using meltania.Proxies.Cartoes;

namespace MelraTia.Core.ViewModels.Cards.VirtualCards.VCOperations
{
    public class BaseVCOperationsViewModel : CmdBaseViewModel
    {
        #region Detalhe

        public string SubtitleText;
        public string CardNumber;
        public string ExpirationDate;
        public string Security;
        /// <summary>
        /// Unmasked security code from GetCardSecurity. It is shown only through
        /// ToggleVisibility(false) and stays null if that lookup didn't succeed.
        /// </summary>
        private string _securityOutput;
        public string StatusText;
        /// <summary>
        /// Set from the cached card state on load and flipped after each successful status update.
        /// </summary>
        public bool IsActive;
        public bool IsEcommerceEnabled;
        public bool PhonePaymentsEnabled;
        public string CardNumberText => LanguageService["Message_cmd_vc_manage_cardnumber", "!Nº CARTÃO!", Language.TextResource.MESSAGE];
        public string ExpirationDateText => LanguageService["Message_cmd_vc_manage_expirationdate", "!VALIDADE!", Language.TextResource.MESSAGE];
        public string SecurityText => LanguageService["Message_cmd_vc_manage_security", "!CVC!", Language.TextResource.MESSAGE];
        public string MovementsText => LanguageService["Message_cmd_vc_manage_movements", "!Ver Movimentos!", Language.TextResource.MESSAGE];
        public string ChangePinText => LanguageService["Message_cmd_vc_manage_changepin", "!Alterar PIN!", Language.TextResource.MESSAGE];
        public string AddToWalletText => LanguageService["Message_Label_addtodevice", "!Adicionar ao dispositivo!", Language.TextResource.MESSAGE];
        public string OnlinePaymentsText => LanguageService["Message_cmd_vc_manage_onlinepayments", "!Pagamentos Online!", Language.TextResource.MESSAGE];
        public string PhonePaymentsText => LanguageService["Message_cmd_vc_managephonepayments", "!Pagamentos Telefone!", Language.TextResource.MESSAGE];
        public card_limit_ecommerce EcommerceLimitInfo { get; set; }
        private string BlockText => LanguageService["Message_cmd_vc_manage_block", "!Bloquear!", Language.TextResource.MESSAGE];
        private string ActivateText => LanguageService["Message_cmd_vc_manage_activate", "!Activar!", Language.TextResource.MESSAGE];
        /// <summary>
        /// Captured at construction, so the screen keeps working on the card that was current when
        /// it was created.
        /// </summary>
        private readonly meltania.Proxies.ConsultaCartoesOutputCartao _currentCard;
        /// <summary>
        /// Sent as card_type_indicator in the GetCardInfo request.
        /// </summary>
        private const int _virtualCardType = 4;

        #endregion
        /// <summary>
        /// While true, CallWebServiceFailed leaves the processing indicator visible, so ViewDidLoad
        /// alone hides it after both calls.
        /// </summary>
        private bool _isInitializing = false;
        public BaseVCOperationsViewModel()
        {
            Title = LanguageService["Message_cmd_vc_manage_title", "!Cartão virtual!", Language.TextResource.MESSAGE];
            _currentCard = CardManager.Instance.CardData;
        }
        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            //If virtual card is blocked on cards, set state to blocked
            bool isBlocked = _currentCard.EstadoCartaoVirtual == VirtualCardStates.Blocked;
            IsActive = !isBlocked;
            // StatusText names the action available, not the state. An active card shows the block
            // label, and a blocked one shows the activate label.
            StatusText = !isBlocked ? BlockText : ActivateText;

            //Get all card data
            var input = new GetCardInfoInputData()
            {
                card = new meltania.Proxies.Cartoes.GetCardInfoDetails()
                {
                    card_number = _currentCard.NrCartaoVirtual,
                    card_processor_id = _currentCard.Processador,
                    card_type_indicator = _virtualCardType
                }
            };
            _isInitializing = true;
            ServiceCalled = nameof(GetCardInfo);
            // The security code lookup follows, and the display fields are filled after both
            // calls.
            await CallWebService(async () => await ServiceManager.Current.Invoke<GetCardInfo>(input), false, "");
            //Get the card security code
            ServiceCalled = nameof(GetCardSecurity);

            await CallWebService(async () => await ServiceManager.Current.Invoke<GetCardSecurity>(
            new GetCardSecurityInputData()
            {
                CardNumber = _currentCard.NrCartaoVirtual
            }), false, "");
            SubtitleText = _currentCard.DesignacaoCartao;
            var maskedCardNumber = CardHelper.ProtectCard(_currentCard.NrCartaoVirtual);
            CardNumber = maskedCardNumber;
            ExpirationDate = _currentCard.DataValidade;
            // The code starts masked, and the real value is held apart in _securityOutput.
            Security = "XXX";

            RaiseAllPropertiesChanged();

            EvreTor.Instance.AlertsService.HideServiceProcessing();
            _isInitializing = false;
        }
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case GetCardInfoOutputData _result:
                    // Only the first ecommerce limit is used; an empty collection leaves it null.
                    EcommerceLimitInfo = _result.card_limit_ecommerce_control_collection.FirstOrDefault();
                    // An enable_indicator of "0" counts as enabled. "1" gives false, and a null
                    // limit (empty collection) also gives false, because null == "0" is false.
                    IsEcommerceEnabled = EcommerceLimitInfo?.enable_indicator == "0";                    
                    break;
                case UpdateCardTransactionControlOutputData _result:
                    // A successful update flips the local flag. The response content is not read.
                    IsEcommerceEnabled = !IsEcommerceEnabled;
                    break;
                case UpdateCardStatusOutputData _result:
                    IsActive = !IsActive;
                    break;
                case GetCardSecurityOutputData _result:
                    _securityOutput = _result.Security;
                    break;
                // The wallet card list is stored globally before the activation screen opens. This
                // branch also hides the indicator that AddCardToWalletAsync showed.
                case ConsultaCartoesWalletOutputData _result:
                    EvreTor.Instance.CardsWalletData = _result;
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CwVCOperations, AnalyticsEvents.CWCardsActivationNav);
                    NavigationService.GoToCwActivation(true);
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
            // Runs after every branch, including the base default, so the bound view refreshes on
            // each result.
            RaiseAllPropertiesChanged();
        }
        public override void CallWebServiceFailed(System.Exception ex, bool invalidateApplication= true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);
            if (!_isInitializing)
            {
                // Outside initialization, a failed call hides the indicator here, since the
                // success branches that hide it won't run.
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }

        public void NavigateToMovements()
        {
            // The card counts as belonging to an account when NrContaCartao is not empty.
            bool isCardOfAccount = !string.IsNullOrEmpty(_currentCard.NrContaCartao);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardsNav, AnalyticsEvents.CardMovementsNav);
            NavigationService.GoToCardMovements(null, isCardOfAccount);
        }
        public void NavigateToChangePin()
        {
            // A blocked card can't open the PIN change flow.
            if (!IsActive)
                return;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardsNav, AnalyticsEvents.VCPinChangeSetNav);
            NavigationService.GoToVCPinChangeSet();
        }
        public async Task ChangeActivationStateAsync(bool state)
        {
            //Change activation status on cards
            var _cardStatusInput = new UpdateCardStatusInputData
            {
                Card = new AlriTo.Core.Framework.Proxies.CardWallets.UpdateCardStatusCard
                {
                    CardNumber = _currentCard.NrCartaoVirtual,
                    CardStatus = state ? VirtualCardStates.Active : VirtualCardStates.Blocked
                }
            };
            // The label is switched before the call, to the action that will be available
            // afterwards. For example, state true sends Active and shows the block label.
            StatusText = state ? BlockText : ActivateText;
            ServiceCalled = nameof(UpdateCardStatus);
            await CallWebService(async () => await ServiceManager.Current.Invoke<UpdateCardStatus>(_cardStatusInput), true, "");
        }

        public async Task ChangeOnlinePaymentsStateAsync(bool state)
        {
            // Needs the limit code returned by GetCardInfo. Without it, nothing is sent.
            if (EcommerceLimitInfo == null) return;
            var input = new UpdateCardTransactionControlInputData()
            {
                card_number = _currentCard.NrCartaoVirtual,
                limit_codes = new card_controls_codes[]{new card_controls_codes {
                    limit_code = EcommerceLimitInfo.code,
                    status = state ? "Disable" : "Enable" }}
            };
            //Change activation status of online payments feature
            ServiceCalled = nameof(UpdateCardTransactionControl);
            await CallWebService(async () => await ServiceManager.Current.Invoke<UpdateCardTransactionControl>(input), true, "");
        }
        public void ToggleVisibility(bool state)
        {
            // true masks the number and shows "XXX", and false shows the full number and the
            // fetched code.
            CardNumber = state ? CardHelper.ProtectCard(_currentCard.NrCartaoVirtual) : _currentCard.NrCartaoVirtual;
            Security = state ? "XXX" : _securityOutput;
        }
        /*
         * Requests the cards already in the wallet
         * On success, redirects to the specific "Add to wallet" page
         */
        public async Task AddCardToWalletAsync()
        {
            // Shown here and hidden either by the ConsultaCartoesWalletOutputData success branch
            // or by CallWebServiceFailed, because _isInitializing is false by then.
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaCartoesWallet>(
                new ConsultaCartoesWalletInputData
                {
                    Wallet = AlriTo.Core.Utils.Environment.GetCwWalletCode()
                }), false, "");
        }
    }
}
