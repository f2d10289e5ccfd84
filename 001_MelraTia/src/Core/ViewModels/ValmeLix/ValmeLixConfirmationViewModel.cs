/*
 * Presents a pending online purchase authorization and lets the user accept or reject it. After
 * the base class starts the SDK, GetData asks the SDK for the pending operation named by the
 * stored notification data, unless OperationData was already supplied. Accepting or rejecting
 * calls the SDK. On success the chosen action is remembered and the server is told the operation
 * status, and that response leads to the completion screen with wording picked from the action.
 * SDK failures show an error whose action navigates back.
 */
using System;
using System.Threading.Tasks;
using meltania.Proxies;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.Input.ValmeLix;
using MelraTia.Core.Language;
using MelraTia.Core.Models;
using MelraTia.Core.Output.ValmeLix;
using MelraTia.Core.Services.ValmeLix;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.Core.ViewModels.ValmeLix
{
    public class ValmeLixConfirmationViewModel : BaseValmeLixViewModel
    {
        /// <summary>
        /// Assigned only after the SDK accepts the user's choice; GoToAuthComplete reads it to
        /// choose confirmed or rejected wording.
        /// </summary>
        ValmeLixAction _valmeLixAction;

        public override string AnalyticsScreenName => AnalyticsEvents.ValmeLixConfirmationNav;

        /// <summary>
        /// Either supplied before the view appears or fetched in GetData. Its truncated code goes
        /// to the SDK, and its full code and card number go to the server.
        /// </summary>
        public ValmeLixPendingOperationData OperationData { get; set; }

        public string AuthorizationLabel => LanguageService["Message_Label_3DS_Pending_Oper_Authorization_Title", "!Autorização!", TextResource.MESSAGE];
        public string AmountLabel => LanguageService["Message_Label_3DS_Purchase_Amount", "!Valor!", TextResource.MESSAGE];
        public string AwaitingDataLabel => LanguageService["Message_Label_3DS_Purchase_Awaiting", "!A carregar dados...!", TextResource.MESSAGE];

        /// <summary>
        /// Button titles are upper-cased after the localized lookup.
        /// </summary>
        public string AcceptButton => LanguageService["Controls_3DS_Purchase_Accept_Button_Title", "!AUTORIZAR!", TextResource.CONTROLS].ToUpper();
        public string RejectButton => LanguageService["Controls_3DS_Purchase_Reject_Button_Title", "!REJEITAR!", TextResource.CONTROLS].ToUpper();

        /// <summary>
        /// Gives the base class's start failure alert a way back.
        /// </summary>
        protected override Action GetBackAction() => new Action(NavigateBack);

        public ValmeLixConfirmationViewModel()
        {
            Title = LanguageService["Menu_Title_ComprasOnline", "!Compra Online!", TextResource.MENUS];
        }

        public override void NavigateBack()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsScreenName);

            if (EvreTor.Instance.HasDashboardVM)
                base.NavigateBack();
            else GoHome();
        }

        public void GoToAuthComplete()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.ValmeLixAuthCompleteNav);
            // Any action other than Accept gets the rejected wording.
            bool isAccepted = _valmeLixAction == ValmeLixAction.Accept;
            string messageText = isAccepted ? LanguageService["Message_Label_ValmeLix_Auth_Complete_Text", "!A autorização foi!", TextResource.MESSAGE] : LanguageService["Message_Label_ValmeLix_Auth_Complete_Text_Rejected", "!A autorização foi!", TextResource.MESSAGE];
            string messageBoldText = isAccepted ? LanguageService["Message_Label_ValmeLix_Auth_Complete_Text_Bold", "!confirmada!", TextResource.MESSAGE] : LanguageService["Message_Label_ValmeLix_Auth_Complete_Text_Rejected_Bold", "!rejeitada!", TextResource.MESSAGE];

            NavigationService.GoToValmeLixAuthComplete(messageText, messageBoldText);
        }

        /// <summary>
        /// On success progress stays up until the status update response arrives; on failure it is
        /// hidden here after the alert.
        /// </summary>
        public async Task ValmeLixAuthAction(ValmeLixAction valmeLixAction)
        {
            ShowProgress(string.Empty);

            BelraTorStatus sdkStatus;

            if (valmeLixAction == ValmeLixAction.Accept)
            {
                EvreTor.Instance.AnalyticsService.SdkCalled(AnalyticsEvents.BelraTorName, AnalyticsEvents.BelraTorConfirmStrongAuthentication, AnalyticsScreenName);
                // Accept sends the PIN with the truncated operation code, while reject needs only
                // the code.
                sdkStatus = await I3DSecure.ConfirmStrongAuthentication(_pinValmeLix,
                                                                            OperationData.ServiceOperationCodeTrunc,
                                                                            string.Empty);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.SdkCalled(AnalyticsEvents.BelraTorName, AnalyticsEvents.BelraTorRejectStrongAuthentication, AnalyticsScreenName);
                sdkStatus = await I3DSecure.RejectStrongAuthentication(OperationData.ServiceOperationCodeTrunc,
                                                                        string.Empty);
            }

            // _valmeLixAction is assigned only here, after SDK success, so the completion wording
            // always reflects a choice the SDK accepted.
            if (CheckSDKSuccess(sdkStatus))
            {
                _valmeLixAction = valmeLixAction;
                await UpdateAuthorizationStatus();
            }
            else
            {
                // An expired authorization gets its own message; every other failure goes through
                // the environment-dependent SDK error.
                if (sdkStatus == BelraTorStatus.AUTH_EXPIRED)
                {
                    ShowError(LanguageService["Message_Label_3DS_Pending_Oper_Expired_Error", "!O tempo de validade desta autorização expirou.!", TextResource.MESSAGE],
                          action: NavigateBack);
                }
                else
                    VerifySDKError(sdkStatus, NavigateBack);
                
                HideProgress();
            }
        }

        /// <summary>
        /// The response to this call is handled in CallWebServiceSucceed, which moves on to the
        /// completion screen.
        /// </summary>
        async Task UpdateAuthorizationStatus()
        {
            UpdateLorderioOperationStatusInputData inputData = new UpdateLorderioOperationStatusInputData()
            {
                CardNumber = OperationData.CardNumber,
                ServiceOperationCode = OperationData.ServiceOperationCode
            };
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.UpdateLorderioOperationStatus, AnalyticsScreenName);
            await CallWebService(async () => await ServiceManager.Current.Invoke<UpdateLorderioOperationStatus>(inputData));
        }

        protected override async Task GetData()
        {
            // A supplied OperationData skips the SDK request and only refreshes the bindings.
            if (OperationData == null)
            {
                string ideotr = EvreTor.Instance.ValmeLixNotificationData.IDEOPRTRUNC;
                EvreTor.Instance.AnalyticsService.SdkCalled(AnalyticsEvents.BelraTorName, AnalyticsEvents.BelraTorRequestStrongAuthenticationWithoutPopup, AnalyticsScreenName);
                var result = await I3DSecure.RequestStrongAuthenticationWithoutPopup(_pinValmeLix, ideotr);
                // A null SDK result maps to NONE, which CheckSDKSuccess rejects, so it ends in the
                // error branch.
                if (CheckSDKSuccess(result?.Item1 ?? BelraTorStatus.NONE))
                {
                    OperationData = result?.Item2;
                    // The SDK data carries only the truncated code; the full code and the card
                    // number are copied from the stored notification data for the later server
                    // update.
                    OperationData.ServiceOperationCode = EvreTor.Instance.ValmeLixNotificationData.IDEOPR;
                    OperationData.CardNumber = EvreTor.Instance.ValmeLixNotificationData.CardNumber;
                    // Refreshes every bound label and amount now that the data exists.
                    RaiseAllPropertiesChanged();
                    HideProgress();
                }
                else
                {
                    VerifySDKError(result?.Item1 ?? BelraTorStatus.NONE, NavigateBack);
                    HideProgress();
                }
            }
            else
            {
                RaiseAllPropertiesChanged();
                HideProgress();
            }
        }

        /// <summary>
        /// Only the status update response is handled here; every other output goes to the base
        /// handler.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            if (output is UpdateLorderioOperationStatusOutputData)
            {
                GoToAuthComplete();
                HideProgress();
            }
                
            else base.CallWebServiceSucceed(output);
        }

    }
}
