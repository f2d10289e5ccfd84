/*
 * Drives the flow that adds a card to the phone wallet, in two web-service steps. On load it
 * builds six text fragments from the current card and chooses the credit or debit image. It also
 * shows either the card account number or the IBAN of the account. ProcessCardAndAddToWalletAsync
 * looks up a per-card status entry in the shared CwCardStatusCacheList to decide where to resume.
 * Step1 requests a virtual card, and its response stores the new number, moves to Step2 and asks
 * for encrypted card details. That response goes out through CallMeaOnPlatform and moves the entry
 * to Step3, which leads to PIN setup or completion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.Application.CardWallet;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Language;
using MelraTia.Core.Output.CardWallets;
using MelraTia.Core.Services.CardWallets;
using MelraTia.Core.Utils;
using meltania.Exceptions;
using DorroVan;

namespace MelraTia.Core.ViewModels.CardWallet
{
    public class CwActivationViewModel : Base.CABaseViewModel
    {
        /// <summary>
        /// Invoked directly when the encrypted card details arrive, so a handler has to be attached
        /// before ProcessCardAndAddToWalletAsync can reach that response.
        /// </summary>
        public EventHandler<GetEncryptedCardDetailsOutputData> CallMeaOnPlatform;
        /// <summary>
        /// Taken from CardManager at construction; a non-empty NrContaCartao selects credit wording
        /// and imagery, and a non-empty NrCartaoVirtual means the virtual card already exists.
        /// </summary>
        public meltania.Proxies.ConsultaCartoesOutputCartao CurrentCard { get; set; }
        public string CardImageUrl { get; set; }
        private string CreditImage => LanguageService[
            "ap_credit_card_image",
            "https://cdn.bank.example/images/wallet-credit-card.png", TextResource.CUSTOM_CONTENTS];
        private string DebitImage => LanguageService[
            "ap_debit_card_image",
            "https://cdn.bank.example/images/wallet-debit-card.png", TextResource.CUSTOM_CONTENTS];
        public string ButtonText => LanguageService[
            "Message_Label_addtowallet", "!Adicionar à Apple Wallet!", TextResource.MESSAGE];

        /// <summary>
        /// The six fragments are meant to be shown one after another; 2, 3 and 6 begin with a space
        /// and 5 begins with a blank line, so each fragment carries its own separator.
        /// </summary>
        public string DescriptionText1;
        public string DescriptionText2;
        public string DescriptionText3;
        public string DescriptionText4;
        public string DescriptionText5;
        public string DescriptionText6;

        /// <summary>
        /// When set, Step1 is skipped, ChangeStatus stops writing to the cache, and GoToCwSetPin
        /// goes straight to the completion screen.
        /// </summary>
        public bool FromManagement;
        public bool IsDescriptionForUpdate;

        /// <summary>
        /// Holds the same object that sits in CwCardStatusCacheList, so setting its Status also
        /// updates the shared list entry.
        /// </summary>
        private CwCardStatusCache _currentCardCache;


        public override string AnalyticsScreenName => AnalyticsEvents.CWCardsActivationNav;
		public CwActivationViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService[
                    "Message_Label_applepay", "!Apple Pay!", TextResource.MESSAGE];
            CurrentCard = App.CardManager.Instance.CardData;
        }

        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();
            // A card with a card account number counts as credit; an empty one falls back to the
            // debit image.
            CardImageUrl = !string.IsNullOrEmpty(CurrentCard.NrContaCartao) ? CreditImage : DebitImage;
            var title = string.IsNullOrEmpty(CurrentCard.NrContaCartao) ?
                LanguageService["Controls_Label_lblIban", "!IBAN!", TextResource.CONTROLS] :
                LanguageService["Controls_Label_lblNumeroContaCartao", "!Número de Conta cartão!", TextResource.CONTROLS];
            var iban = await GetCurrentAccountIBANAsync(CurrentCard.NrConta);
            // With NrContaCartao "123" the text becomes the card-account label plus " 123"; with
            // it empty, the IBAN label plus the fetched IBAN is used.
            var accountNumberToDisplay = string.IsNullOrEmpty(CurrentCard.NrContaCartao) ? iban : CurrentCard.NrContaCartao;

            var accountDescriptionText = title + " " + accountNumberToDisplay;

            // An existing virtual card gets update wording with the account text in fragment 2;
            // otherwise creation wording is used, with the account text moved to fragment 4 after
            // the line break that ends fragment 3.
            if (!string.IsNullOrEmpty(CurrentCard.NrCartaoVirtual))
            {
                IsDescriptionForUpdate = true;
                DescriptionText1 = LanguageService["Message_ap_add_label1", "!O cartão virtual associado à sua conta!", TextResource.MESSAGE];
                DescriptionText2 = " " + accountDescriptionText;
                DescriptionText3 = " " + LanguageService["Message_ap_add_label2", "!já pode ser adicionado à Apple Wallet!", TextResource.MESSAGE] + ".";
                DescriptionText4 = string.Empty;

                DescriptionText5 = "\n\n" + LanguageService["Message_Label_ap_activation_label3", "!Esta será a imagem do seu cartão na!", TextResource.MESSAGE];
                DescriptionText6 = " " + LanguageService["Message_Label_applewallet", "!Apple Wallet!", TextResource.MESSAGE] + ".";
            }
            else
            {
                IsDescriptionForUpdate = false;
                DescriptionText1 = LanguageService["Message_Label_ap_activation_label1", "!Um cartão virtual!", TextResource.MESSAGE];
                DescriptionText2 = " " + LanguageService["Message_Label_applepay", "!Apple Pay!", TextResource.MESSAGE];
                DescriptionText3 = " " + LanguageService["Message_Label_ap_activation_label2", "!será criado e associado à sua conta com o!", TextResource.MESSAGE] + "\n";
                DescriptionText4 = accountDescriptionText + ".";

                DescriptionText5 = "\n\n" + LanguageService["Message_Label_ap_activation_label3", "!Esta será a imagem do seu cartão na!", TextResource.MESSAGE];
                DescriptionText6 = " " + LanguageService["Message_Label_applewallet", "!Apple Wallet!", TextResource.MESSAGE] + ".";
            }

            // The fragments are plain fields filled after an await, so they only reach the view
            // through this single notification.
            RaiseAllPropertiesChanged();
        }
        public override void ViewWillAppear()
        {
            // The location ID is set before the base appearance logic runs.
            App.EvreTor.Instance.LocationID = GetLocationIDString("cwactivation");
            base.ViewWillAppear();
        }

        public async Task ProcessCardAndAddToWalletAsync()
        {
			// In the MOCK environment no service is called and the user goes straight to PIN
			// setup.
			if (AlriTo.Core.Utils.Environment.Type != EnvironmentType.MOCK)
			{
				// The virtual number is the key once it exists, and the physical card number is
				// used before that.
				var cacheKey = string.IsNullOrEmpty(CurrentCard.NrCartaoVirtual) ? CurrentCard.NrCartao : CurrentCard.NrCartaoVirtual;
				// A missing list leaves the cache null, which the block below handles by creating
				// an entry.
				_currentCardCache = App.EvreTor.Instance.CwCardStatusCacheList?.FirstOrDefault(c => c.CardId == cacheKey);

				// An existing virtual card, or entry from management, resumes at the
				// encrypted-details request without showing the processing indicator or adding a
				// cache entry.
				if (FromManagement || !String.IsNullOrEmpty(CurrentCard.NrCartaoVirtual))
				{
					await StartPhase2Async(CurrentCard.NrCartaoVirtual);
					return;
				}

				// The indicator stays up across both service calls and is hidden by the
				// encrypted-details success, by any failure, or by the error and PIN navigation
				// methods.
				App.EvreTor.Instance.AlertsService.ShowServiceProcessing("");
				if (_currentCardCache == null)
				{
					// A new entry is keyed by the physical card number, since the virtual card
					// number is empty at this point because of the check above, and starts at Step1.
					_currentCardCache = new CwCardStatusCache
					{
						CardId = cacheKey,
						Status = CwActivationStatus.Step1
					};
					if (App.EvreTor.Instance.CwCardStatusCacheList == null)
					{
						App.EvreTor.Instance.CwCardStatusCacheList = new List<CwCardStatusCache>();
					}
					App.EvreTor.Instance.CwCardStatusCacheList.Add(_currentCardCache);
				}

				// Resumes from the stored step: Step2 re-requests encrypted details, Step3 moves
				// to PIN handling, and any other value starts again with a new virtual card
				// request.
				switch (_currentCardCache?.Status)
				{
					case CwActivationStatus.Step1:
						await StartPhase1Async();
						break;
					case CwActivationStatus.Step2:
						await StartPhase2Async(CurrentCard.NrCartaoVirtual);
						break;
					case CwActivationStatus.Step3:
						GoToCwSetPin();
						break;
					default:
						await StartPhase1Async();
						break;
				}
			}
			else
				NavigationService.GoToCwSetPin();
        }

        /// <summary>
        /// Moving the status back to Step2 makes the next attempt ask for encrypted details again
        /// instead of requesting another virtual card.
        /// </summary>
        public void GoToApActivationError()
        {
            App.EvreTor.Instance.AlertsService.HideServiceProcessing();

            ChangeStatus(CwActivationStatus.Step2);
            if (_currentCardCache != null)
            {
                // Writes the status into the list entry with the same CardId, so that entry
                // matches the in-memory cache after the error.
                var cachedCard = App.EvreTor.Instance.CwCardStatusCacheList?.FirstOrDefault(c => c.CardId == _currentCardCache.CardId);
                if (cachedCard != null)
                    cachedCard.Status = _currentCardCache.Status;
            }

            NavigationService.GoToCwActivationError();
            App.EvreTor.Instance.AnalyticsService.NavigateToScreen(
                AnalyticsEvents.CWCardsActivationNav,
                AnalyticsEvents.CWCardsActivationErrorNav);
        }

        public void GoToCwSetPin()
        {
            // && binds tighter than ||, so this reads as FromManagement || (flag non-empty and
            // equal to "1"); for example, a flag of "0" outside management goes to the else
            // branch.
            if (FromManagement || !String.IsNullOrEmpty(CurrentCard.PinCartaoVirtualAtribuido) && CurrentCard.PinCartaoVirtualAtribuido == "1")
            {
                NavigationService.GoToCwComplete();
                App.EvreTor.Instance.AnalyticsService.NavigateToScreen(
                    AnalyticsEvents.CWCardsActivationNav,
                    AnalyticsEvents.CWCardsCompleteNav);
            }
            else
            {
                App.EvreTor.Instance.AlertsService.HideServiceProcessing();
                // PIN setup only opens once the encrypted details have been delivered; at any
                // other step this branch only hides the indicator.
                if (_currentCardCache.Status == CwActivationStatus.Step3)
                {
                    App.EvreTor.Instance.CwCardStatusCacheList.FirstOrDefault(c => c.CardId == _currentCardCache.CardId).Status =
                        _currentCardCache.Status;
                    NavigationService.GoToCwSetPin();
                    App.EvreTor.Instance.AnalyticsService.NavigateToScreen(
                        AnalyticsEvents.CWCardsActivationNav,
                        AnalyticsEvents.CwSetPinNav);
                }
            }
        }

        /// <summary>
        /// Dispatches on the response type: the virtual-card response chains straight into the
        /// encrypted-details request, which keeps the processing indicator visible between the two
        /// calls.
        /// </summary>
        public override async void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case PedidoCartaoVirtualOutputData pedidoCartaoVirtualOutput:
                    CurrentCard.NrCartaoVirtual = pedidoCartaoVirtualOutput.CardNumber;
                    ChangeStatus(CwActivationStatus.Step2);
                    App.EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CwActivationVirtualCardSuccess);
                    await StartPhase2Async(CurrentCard.NrCartaoVirtual);
                    break;
                case GetEncryptedCardDetailsOutputData getEncryptedCardDetailsOutput:
                    App.EvreTor.Instance.AlertsService.HideServiceProcessing();
                    // The handler runs before the status moves to Step3, so the platform receives
                    // the data first, and the status then records that the handover happened.
                    CallMeaOnPlatform(this, getEncryptedCardDetailsOutput);
                    ChangeStatus(CwActivationStatus.Step3);
                    App.EvreTor.Instance.AnalyticsService.AddEvent(
                        AnalyticsEventType.Business,
                        AnalyticsEvents.CwActivationEncryptedDataSuccess);
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        /// <summary>
        /// Every failure hides the indicator; timeouts get their own handling, and other errors go
        /// to the base class with invalidateApplication always false, whatever the caller passed.
        /// </summary>
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            App.EvreTor.Instance.AlertsService.HideServiceProcessing();

            switch (ex)
            {
                case AlriToTimeOutException _:
                    HandleTimeoutException();
                    break;
                default:
                    base.CallWebServiceFailed(ex, false);
                    break;
            }
        }

        private async Task StartPhase1Async()
        {
            // The virtual card is requested against the card account when there is one, and
            // against the current account otherwise.
            var accountNumber = string.IsNullOrEmpty(CurrentCard.NrContaCartao) ? CurrentCard.NrConta : CurrentCard.NrContaCartao;
            var cardData = new PedidoCartaoVirtualInputData { AccountNumber = accountNumber };
            // The PedidoCartaoVirtualOutputData result is the type matched in
            // CallWebServiceSucceed, where it advances the flow.
            await CallWebServiceWithoutUi(async () => await ServiceManager.Current.Invoke<PedidoCartaoVirtual>(cardData));
        }

        private async Task StartPhase2Async(string cardNumber)
        {
            var cardData = new GetEncryptedCardDetailsInputData { CardNumber = cardNumber };
            await CallWebServiceWithoutUi(async () => await ServiceManager.Current.Invoke<GetEncryptedCardDetails>(cardData));
        }

        private void ChangeStatus(CwActivationStatus newStatus)
        {
            // Inside management the cached steps are left untouched, so a later normal entry still
            // resumes from the last stored step.
            if (!FromManagement && _currentCardCache != null)
            {
                _currentCardCache.Status = newStatus;
            }
        }

    }
}
