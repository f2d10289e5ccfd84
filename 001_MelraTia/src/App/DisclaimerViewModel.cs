/*
 * Shows the legal conditions page in a web view and lets the user accept or reject it. ViewDidLoad
 * creates the buttons, with Accept and Reject disabled, and then CreateDataList adds the web view
 * and an accept/reject row. Both buttons are enabled only when the page reports that it has
 * finished loading. Accepting calls SignContract through CallWebService and then awaits the
 * CallAfterSignContract callback, and success leads to the main menu. Rejecting runs
 * CallIfSignContractRejected and goes back. Both callbacks are set from outside.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.ViewModel;
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using DorroVan;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.App
{
    public class DisclaimerViewModel : BrilaTia
    {
        public override string AnalyticsScreenName => AnalyticsEvents.DisclaimerNav;
        public VMListEntryDisclaimer DisclaimerListEntry { get; set; }
        public VMListEntryConfirmCancel AcceptRejectListEntry { get; set; }
        public VMListEntryConfirm SendEmailListEntry { get; set; }

        public VMUIComponentWebView DisclaimerWebView { get; set; }
        public VMUIComponentButton SendByEmailButton { get; set; }
        public VMUIComponentButton AcceptButton { get; set; }
        public VMUIComponentButton RejectButton { get; set; }

        /// <summary>
        /// Awaited after SignContract returns and inside the same service call. Its result is not
        /// used; the SignContract output is what the call returns.
        /// </summary>
        public Func<Task<OutputData>> CallAfterSignContract { get; set; }
        public Action CallIfSignContractRejected { get; set; }

        public DisclaimerViewModel() : base()
        {
            // Back navigation is off, so the user leaves this screen only by accepting or
            // rejecting.
            BackNavigationEnable = false;
            string menuTitle = LanguageService[@"Menu_Title_LegalDisclaimer", @"Condições Gerais", TextResource.MENUS];
            Title = menuTitle;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            SendByEmailButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnSendEmail", "Enviar por email", TextResource.CONTROLS],
                OnClick = SendByEmailButtonAction
            };

            AcceptButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnAccept", "Concordo", TextResource.CONTROLS],
                OnClick = AcceptButtonAction
            };
            // Accept and Reject stay disabled until the web view's DidFinishLoading callback
            // enables them.
            AcceptButton.Disable();

            RejectButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnReject", "Não Concordo", TextResource.CONTROLS],
                OnClick = RejectButtonAction
            };
            RejectButton.Disable();

            // Must run after the buttons exist, because CreateDataList places them in the
            // accept/reject row and the load callback uses them.
            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("disclaimer");
            base.ViewWillAppear();
            UpdateView();
        }

        public override void CreateDataList()
        {
            base.CreateDataList();

            // The indicator is shown and hidden within this synchronous method. It does not wait
            // for the page to load.
            EvreTor.Instance.AlertsService.ShowServiceProcessing();

            string disclaimerURL = Environment.GetDisclaimerURL();
            DisclaimerWebView = new VMUIComponentWebView
            {
                URL = disclaimerURL,
                DidFinishLoading = () =>
                {
                    // Each Enable is followed by UpdateComponent so the view reflects the new
                    // state. AcceptRejectListEntry is assigned further down, but this lambda reads
                    // it only when loading finishes, after that assignment.
                    AcceptButton.Enable();
                    AcceptButton.UpdateComponent();
                    RejectButton.Enable();
                    RejectButton.UpdateComponent();
                    AcceptRejectListEntry.UpdateComponent();
                }
            };
            DisclaimerListEntry = new VMListEntryDisclaimer(DisclaimerWebView);
            DataList.List.Add(DisclaimerListEntry);

            AcceptRejectListEntry = new VMListEntryConfirmCancel
            {
                ConfirmButton = AcceptButton,
                CancelButton = RejectButton
            };
            DataList.List.Add(AcceptRejectListEntry);

            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        public async Task SendByEmailButtonAction()
        {
            await Task.Run(() =>
            {
                
            });
        }

        public async Task AcceptButtonAction()
        {
            await Task.Run(async () =>
            {
                await CallSignContract();
            });
        }

        public async Task RejectButtonAction()
        {
            await Task.Run(async () =>
            {
                // If no rejection callback is set, rejecting only navigates back.
                CallIfSignContractRejected?.Invoke();
                EvreTor.Instance.NavigationService.GoBack();
            });
        }

        private async Task CallSignContract()
        {
            await CallWebService(async () =>
            {
                EvreTor.Instance.AnalyticsService.ServiceCalled(
                    AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.SignContract, AnalyticsScreenName),
                    AnalyticsScreenName);
                // The analytics event is recorded before the service is invoked, so it is logged
                // even if the call fails.
                var singContractOutput = await ServiceManager.Current.Invoke<SignContract>();

                if (CallAfterSignContract != null)
                {
                    var output = await CallAfterSignContract();
                }

                return singContractOutput;
            }, true);
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // The base handling runs first, and only then does navigation move to the main menu.
            base.CallWebServiceSucceed(output);

            // Enter Application
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DisclaimerNav, AnalyticsEvents.MenuNav);
            EvreTor.Instance.NavigationService.GoToMainMenu();
        }
    }
}
