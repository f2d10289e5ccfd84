/*
 * Confirms a balance transfer between two goals. ViewDidLoad copies the source goal, target goal
 * and amount out of EvreTor.Instance.GoalCache. NavigateNext then sends them to the
 * TransferGoalBalance service, and CallWebServiceSucceed moves to the completion screen when a
 * TransferGoalBalanceOutputData arrives.
 */
using AlriTo.Core.Data;
using meltania.Proxies.MyProject;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpTransfer
{
    public class MpTransferConfirmationViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName { get => AnalyticsEvents.MpTransferConfirmationNav; }

        public string SubtitleText => LanguageService["Message_Label_mp_balance_transfer_title", "!TRANSFERIR SALDO ENTRE OBJECTIVOS!", TextResource.MESSAGE].ToUpper();

        public string DescriptionText => LanguageService["Message_Label_mp_balance_transfer_message3", "!Transferir!", TextResource.MESSAGE];

        /// <summary>
        /// A fixed currency code, not taken from either goal.
        /// </summary>
        public string Currency => "EUR";

        public string ButtonText => LanguageService["Controls_Buton_mp_confirm", "!Confirmar!", TextResource.CONTROLS].ToUpper();

        public GoalDto OriginGoal { get; set; }

        public GoalDto TargetGoal { get; set; }

        public decimal? TransferAmount { get; set; }

        public string TransferAmountText { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // A missing GoalCache leaves all three values null, which NavigateNext treats as
            // incomplete data.
            OriginGoal = EvreTor.Instance.GoalCache?.Goal;

            TargetGoal = EvreTor.Instance.GoalCache?.TransferTargetGoal;

            if (EvreTor.Instance.GoalCache != null)
            {
                TransferAmount = EvreTor.Instance.GoalCache.ReinforcementAmount;

                // The text is formatted once here and is not updated if TransferAmount is set
                // again later.
                TransferAmountText = VMFormatter.ToAmountFormat(EvreTor.Instance.GoalCache.ReinforcementAmount);
            }

            // Raised after all values are copied, so the bound view reads them together.
            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mptransferconfirmation");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Declared async void so the view can call it directly. The transfer needs all three
        /// values, and navigation to the completion screen happens only through
        /// CallWebServiceSucceed.
        /// </summary>
        public async void NavigateNext()
        {
            if (OriginGoal != null && TargetGoal != null && TransferAmount.HasValue)
            {
                ServiceCalled = "TransferGoalBalance";

                await CallWebService(async () =>
                {
                    return await ServiceManager.Current.Invoke<Services.MyProject.TransferGoalBalance>(new TransferGoalBalanceInputData()
                    {
                        TransferAmount = TransferAmount.Value,
                        SourceGoalId = OriginGoal.Id,
                        TargetGoalId = TargetGoal.Id
                    });
                });
            }
            else
            {
                // With incomplete data no request is sent: HandleTimeoutException is called and
                // the user returns to the objectives list.
                HandleTimeoutException();

                NavigationService.GoToMpObjectivesList();
            }
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case TransferGoalBalanceOutputData result:

                    // Only a TransferGoalBalanceOutputData moves on; any other output leaves the
                    // user on this screen.
                    NavigationService.GoToMpTransferComplete();

                    break;
            }
        }
    }
}
