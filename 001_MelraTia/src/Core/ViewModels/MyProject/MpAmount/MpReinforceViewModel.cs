/*
 * Drives the one-off goal reinforcement screen, where the amount is checked against the authorized
 * balance of the account in EvreTor.Instance.SavingsDOAccount. ViewDidLoad fetches that balance
 * and fixes the range at 10 to 50000. CheckForErrorsInAmount then tests the amount only against
 * the fetched balance, so a single message pair built at load covers every error. NavigateNext
 * puts the amount in the goal cache and opens the reinforcement confirmation.
 */
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;

namespace MelraTia.Core.ViewModels.MyProject.MpAmount
{
    public class MpReinforceViewModel : MpBaseAmountViewModel
    {
        public string AccountNumber;
        private bool _hasError;
        private decimal _availableBalance;
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpReinforceNav;
        public override string Subtitle => LanguageService["Message_Label_mp_punctual_reinforcement_message", "!Reforço pontual do objectivo!", TextResource.MESSAGE].ToUpper();
        public override string DescriptionText => string.Empty;
        public override string MinimumAmountText => LanguageService["Message_Label_mp_punctual_reinforcement_message1", "!Montante mínimo 10€!", TextResource.MESSAGE];
        public override string Currency => "EUR";
        public override string ButtonText => LanguageService["Controls_Buton_mp_reinforce", "!Reforçar!", TextResource.CONTROLS].ToUpper();
        public string AccountLabel => LanguageService["Message_Label_mp_account_account", "!Conta!", TextResource.MESSAGE];
        public override string Placeholder => "0";

        public override decimal MinAmount { get; set; }
        public override decimal MaxAmount { get; set; }

        public override bool HasError { get => _hasError; set => SetProperty(ref _hasError, value); }
        public override ErrorMessage ErrorText { get; set; }
        public override ErrorMessage ErrorHintText { get; set; }

        /// <summary>
        /// As an async void override, ViewDidLoad returns to its caller at the first await. The
        /// limits, goal name, account number, error texts and base.ViewDidLoad are all set only
        /// after the balance lookup finishes.
        /// </summary>
        public async override void ViewDidLoad()
        {
            SaldoData balance = await BalanceManager.GetBalanceForAccount(EvreTor.Instance.SavingsDOAccount);
            // A null balance result becomes 0, so any positive amount then raises the error.
            _availableBalance = balance?.authorizedBalance ?? 0;
            MinAmount = 10;
            MaxAmount = 50000;
            GoalName = EvreTor.Instance.GoalCache?.Goal?.Name ?? string.Empty;
            AccountNumber = EvreTor.Instance.SavingsDOAccount;

            ErrorText = new ErrorMessage()
            {
                FirstPart = LanguageService["Message_Label_mp_validation8", "!A conta D.O. associado não dispõe de saldo suficiente para reforçar o objectivo com o montante pretendido.!", TextResource.MESSAGE],
                BoldPart = string.Empty,
                LastPart = string.Empty
            };
            ErrorHintText = new ErrorMessage()
            {
                FirstPart = LanguageService["Message_Label_mp_validation4", "!Por favor ajuste o montante para prosseguir.!", TextResource.MESSAGE],
                BoldPart = string.Empty,
                LastPart = string.Empty
            };
            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString(nameof(MpReinforceViewModel).ToLower());
            base.ViewWillAppear();
        }

        public override void CheckForErrorsInAmount()
        {
            // The test is against the account balance, not MaxAmount; with 40 available, 50 sets
            // HasError and 40 clears it.
            if (_availableBalance < ReinforcementAmount)
            {
                HasError = true;
            }
            else HasError = false;
        }

        public override void NavigateNext()
        {
            // GoalCache is dereferenced directly here, so it has to be set by the time the user
            // continues.
            EvreTor.Instance.GoalCache.ReinforcementAmount = ReinforcementAmount;
            NavigationService.GoToMpReinforceConfirmation();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpReinforceNav, Utils.AnalyticsEvents.MpReinforceConfirmationNav);
        }
    }
}
