/*
 * Drives the first amount step of goal creation, fixing the range at 25 to 50000 with empty error
 * texts and a CheckForErrorsInAmount that always clears the error. When the associated account
 * reports a positive accounting balance, that balance is preset as the amount and HasFixedAmount
 * is set. NavigateNext stores the amount in the goal cache and gives the goal fresh settings with
 * a monthly increment period. It then moves on to the parameters step.
 */
using System;
using AlriTo.Core.Data;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;

namespace MelraTia.Core.ViewModels.MyProject.MpAmount
{
    public class MpSetAmountViewModel : MpBaseAmountViewModel
    {
        private bool _hasError;
        public bool HasFixedAmount;
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpSetAmountNav;

        public double InitialBalance { get; set; }

        public override string Subtitle => LanguageService["Message_Label_mp_create_message6", "!CONSTITUIÇÃO DO MY PROJECT CA!", TextResource.MESSAGE].ToUpper();
        public override string DescriptionText => LanguageService["Message_Label_mp_create_message7", "!Defina a sua poupança a partir de 25 Euros!", TextResource.MESSAGE];
        public override string MinimumAmountText => LanguageService["Message_Label_mp_create_message8", "!Montante mínimo 25 Euros!", TextResource.MESSAGE];
        public override string Currency => "EUR"; // does not need localization (always EUR)
        public override string ButtonText => LanguageService["Controls_Buton_mp_setparameters", "!DEFINIR PARÂMETROS!", TextResource.CONTROLS].ToUpper();
        public override string Placeholder => "0";

        public override decimal MinAmount { get; set; }
        public override decimal MaxAmount { get; set; }

        public override bool HasError { get => _hasError; set => SetProperty(ref _hasError, value); }
        public override ErrorMessage ErrorText { get; set; }
        public override ErrorMessage ErrorHintText { get; set; }

        public override void ViewDidLoad()
        {
            MinAmount = 25;
            MaxAmount = 50000;
            // Empty message parts are assigned so ErrorText and ErrorHintText are never null on
            // this screen, even though no error is ever raised.
            ErrorText = new ErrorMessage()
            {
                FirstPart = string.Empty,
                BoldPart = string.Empty,
                LastPart = string.Empty
            };
            ErrorHintText = new ErrorMessage()
            {
                FirstPart = string.Empty,
                BoldPart = string.Empty,
                LastPart = string.Empty
            };

            HasError = false;

            // A missing associated account or balance reads as 0, which leaves ReinforcementAmount
            // and HasFixedAmount untouched; a balance of 300, for example, presets the amount to
            // 300.
            var LimiteAllDOMyProject = EvreTor.Instance.ContaAssociadaMyProject?.SaldoContabilistico ?? 0;
            if (LimiteAllDOMyProject > 0)
            {
                HasFixedAmount = true;
                ReinforcementAmount = LimiteAllDOMyProject;
            }

            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString(nameof(MpSetAmountViewModel).ToLower());
            base.ViewWillAppear();
        }

        public override void CheckForErrorsInAmount()
        {
            HasError = false;
        }

        public override void NavigateNext()
        {
            EvreTor.Instance.GoalCache.ReinforcementAmount = ReinforcementAmount;
            // The goal's previous settings object is replaced, not edited, so any earlier
            // parameters are dropped and the parameters step starts from a monthly period.
            EvreTor.Instance.GoalCache.Goal.GoalSettings = new meltania.Proxies.MyProject.GoalSettingsDto { IncrementPeriod = meltania.Proxies.MyProject.IncrementPeriodsEnum.MONTHLY };
            NavigationService.GoToMpManagementSetParameters();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpSetAmountNav, Utils.AnalyticsEvents.MpSetParametersNav);
        }
    }
}
