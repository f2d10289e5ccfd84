/*
 * Loads pending purchase operations that wait for authorization and lists them for the user to
 * confirm. GetData calls the ConsultarMobile3DS service, and its reply reaches BuildList.
 * BuildList goes through the cards one at a time, asks I3DSecure for a strong authentication using
 * the stored _pinValmeLix and a code taken from the card, and collects the results in Operations.
 * Choosing an entry through SelectItemEvent logs the step and opens the confirmation screen for
 * that operation.
 */
using System;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.Language;
using MelraTia.Core.Models;
using MelraTia.Core.Output.ValmeLix;
using MelraTia.Core.Services.ValmeLix;
using MelraTia.Core.Utils;
using meltania.Proxies;
using DorroVan;
using System.Collections.Generic;
using MelraTia.Core.Input.ValmeLix;
using System.Threading.Tasks;

namespace MelraTia.Core.ViewModels.ValmeLix
{
    public class ValmeLixOperationsListViewModel : BaseValmeLixViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.ValmeLixOperationsNav;

        public string AuthorizationTitleLabel
        {
            get { return LanguageService["Message_Label_3DS_Pending_Oper_Authorization_Title", "!Autorização!", TextResource.MESSAGE]; }
        }

        public string EmptyListLabel
        {
            get { return LanguageService["Message_Label_3DS_Pending_Oper_Empty_List", "!Não tem compras pendentes de autorização!", TextResource.MESSAGE]; }
        }

        public ValmeLixPendingOperationsData Operations;

        public Action<ValmeLixPendingOperationData> SelectItemEvent;

        public ValmeLixOperationsListViewModel() : base()
        {
            Title = LanguageService["Menu_Title_ComprasOnline", "!Compra Online!", TextResource.MENUS];
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            SelectItemEvent = new Action<ValmeLixPendingOperationData>(SelectItem);
        }

        public void SelectItem(ValmeLixPendingOperationData pendingOperationData)
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.ValmeLixConfirmationNav);
            NavigationService.GoToValmeLixConfirmation(pendingOperationData);
        }

        protected override async Task GetData()
        {
			await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultarMobile3DS>(new ConsultarMobile3DSInputData()), false);
        }

        private async Task BuildList(ConsultarMobile3DSOutputData consultarMobile3DSOutputData)
        {
            // Operations is replaced on every reply, so having no cards, or failing on the first
            // card, leaves an empty PendingOperations list rather than stale entries.
            Operations = new ValmeLixPendingOperationsData
            {
                PendingOperations = new List<ValmeLixPendingOperationData>()
            };

            bool error = false;
            try
            {
            if (consultarMobile3DSOutputData.Cartoes != null && consultarMobile3DSOutputData.Cartoes.Length > 0)
            {
                var cards = consultarMobile3DSOutputData.Cartoes;
                for (int i = 0; i < cards.Length; i++)
                {
                    CardMobile3DS card = cards[i];
                    // The code passed to the SDK is ServiceOperationCode from index 10 onward, so
                    // a 14-character code gives its last 4 characters. A null code, or one exactly
                    // 10 characters long, yields an empty string and ends the loop with an error.
                    // A shorter code makes Substring throw, and the catch below also turns that
                    // into an error.
                    string pid = card.ServiceOperationCode?.Substring(10) ?? string.Empty;

                    if (string.IsNullOrEmpty(pid))
                    {
                        error = true;
                        break;
                    }

                    EvreTor.Instance.AnalyticsService.SdkCalled(AnalyticsEvents.BelraTorName, AnalyticsEvents.BelraTorRequestStrongAuthenticationWithoutPopup, AnalyticsScreenName);
                    var strongAuthenticationResult = await I3DSecure.RequestStrongAuthenticationWithoutPopup(_pinValmeLix, pid);

                    // A null SDK result is checked as BelraTorStatus.NONE. The first card that
                    // fails stops the loop, and operations collected for earlier cards stay in the
                    // list.
                    if (CheckSDKSuccess(strongAuthenticationResult?.Item1 ?? BelraTorStatus.NONE))
                    {
                        // The card's full service code and card number are copied onto the SDK's
                        // operation before it is listed.
                        strongAuthenticationResult.Item2.ServiceOperationCode = card.ServiceOperationCode;
                        strongAuthenticationResult.Item2.CardNumber = card.CardNumber;
                        Operations.PendingOperations.Add(strongAuthenticationResult.Item2);
                    }
                    else
                    {
                        error = true;
                        break;
                    }
                }
            }
            }
            catch (Exception)
            {
                error = true;
            }

            // This runs whether or not an error occurred, so the list refreshes and the progress
            // indicator is hidden before any error is shown.
            RaiseAllPropertiesChanged();
            HideProgress();
            if (error) ShowError();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ConsultarMobile3DSOutputData consultarMobile3DSOutputData:
                    // BuildList is not awaited, so this method returns while the SDK calls are
                    // still running. BuildList hides the progress indicator itself when it
                    // finishes.
                    BuildList(consultarMobile3DSOutputData);
                    break;
                default: base.CallWebServiceSucceed(output); break;
            }
        }
    }
}
