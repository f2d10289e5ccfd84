/*
 * Drives the screen where the user chooses how much to transfer out of the cached goal's balance
 * before picking a target goal. The goal balance is read once in ViewDidLoad.
 * CheckForErrorsInAmount flags amounts above it using the fixed message pair. NavigateNext tests
 * the balance again: it either stores the amount in the goal cache and opens goal selection, or
 * shows an alert with the maximum.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;

namespace MelraTia.Core.ViewModels.MyProject.MpAmount
{
    public class MpTransferAmountViewModel : MpBaseAmountViewModel
    {
        private bool _hasError;
        /// <summary>
        /// Nullable: it stays null when no goal or balance is cached, and lifted comparisons with
        /// null are always false in C#.
        /// </summary>
        private decimal? _goalBalance;
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpTransferAmountNav;
        public override string Subtitle => LanguageService["Message_Label_mp_balances_transfer_message", "!transferir saldo para objectivo!", TextResource.MESSAGE].ToUpper();
        public override string DescriptionText => LanguageService["Message_Label_mp_balances_transfer_message1", "!Que montante pretende transferir?!", TextResource.MESSAGE];
        public override string MinimumAmountText => string.Empty;
        public override string Currency => "EUR";
        public override string ButtonText => LanguageService["Controls_Buton_mp_choose_goal", "!escolher objectivo!", TextResource.CONTROLS].ToUpper();
        public override string Placeholder => "0";

        public override decimal MinAmount { get; set; }
        public override decimal MaxAmount { get; set; }

        public override bool HasError { get => _hasError; set => SetProperty(ref _hasError, value); }
        public override ErrorMessage ErrorText { get; set; }
        public override ErrorMessage ErrorHintText { get; set; }

        public override void ViewDidLoad()
        {
            MinAmount = new decimal(0.01);
            // MaxAmount is a fixed 50000 regardless of the goal balance; the balance limit is
            // applied only through _goalBalance.
            MaxAmount = 50000;
            _goalBalance = EvreTor.Instance.GoalCache?.Goal?.Balance;
            ErrorText = new ErrorMessage()
            {
                FirstPart = LanguageService["Message_Label_mp_validation9", "!Está a tentar transferir um montante superior ao saldo acumulado neste objectivo.!", TextResource.MESSAGE],
                BoldPart = string.Empty,
                LastPart = string.Empty
            };
            ErrorHintText = new ErrorMessage()
            {
                FirstPart = LanguageService["Message_Label_mp_validation10", "!Por favor ajuste o montante para prosseguir.!", TextResource.MESSAGE],
                BoldPart = string.Empty,
                LastPart = string.Empty
            };
            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString(nameof(MpTransferAmountViewModel).ToLower());
            base.ViewWillAppear();
        }

        public override void CheckForErrorsInAmount()
        {
            // With a balance of 200, an amount of 250 sets HasError and 200 clears it; a null
            // balance makes the comparison false, so no error is shown.
            if (_goalBalance < ReinforcementAmount)
            {
                HasError = true;
            }
            else HasError = false;
        }

        public override void NavigateNext()
        {
            // Repeats the balance test because this method does not look at HasError; a null
            // balance also fails this test and lands in the alert branch.
            if (ReinforcementAmount <= _goalBalance)
            {
                EvreTor.Instance.GoalCache.ReinforcementAmount = ReinforcementAmount;
                NavigationService.GoToMpTransferObjectiveSelection();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpTransferAmountNav, Utils.AnalyticsEvents.MpTransferObjectiveSelectionNav);
            }
            else
            {
                string message = EvreTor.Instance.LanguageService["Message_Label_mp_transfer_error1", "!Valor da transferência é superior ao balanço do objectivo. Valor máximo: {0}!", TextResource.MESSAGE];
                // string.Format puts the balance into the {0} placeholder, and a null balance
                // formats as an empty string; the alert has an empty title.
                EvreTor.Instance.AlertsService.ShowAlert("", string.Format(message, _goalBalance), "Ok", null, true);
            }
        }
    }
}
