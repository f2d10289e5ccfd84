/*
 * Drives the amount screen for partially settling a goal. The allowed range runs from 0.01 up to
 * the cached goal balance, or up to 50000 when no goal or balance is cached.
 * CheckForErrorsInAmount flags any amount that reaches that balance. It uses one message pair for
 * amounts above the balance and another, pointing to total settling, for an exact match.
 * NavigateNext stores the amount and the current UTC time on the shared EvreTor instance and then
 * opens the partial settling summary.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;

namespace MelraTia.Core.ViewModels.MyProject.MpAmount
{
    public class MpObjectiveLiquidatePartialViewModel : MpBaseAmountViewModel
    {
        private bool _hasError;
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpObjectiveLiquidatePartialNav;
        public override string Subtitle => LanguageService["Message_Label_mp_partial_settling_title", "!liquidação parcial do objectivo!", TextResource.MESSAGE].ToUpper();
        public override string DescriptionText => LanguageService["Message_Label_mp_partial_settling_message", "!Que montante pretende liquidar?!", TextResource.MESSAGE];
        public override string MinimumAmountText => string.Empty;
        public override string Currency => "EUR";
        public override string ButtonText => LanguageService["Controls_Buton_mp_settle", "!Liquidar!", TextResource.CONTROLS].ToUpper();
        public override string Placeholder => "0";

        public override decimal MinAmount { get; set; }
        public override decimal MaxAmount { get; set; }

        public override bool HasError { get => _hasError; set => SetProperty(ref _hasError, value); }
        public override ErrorMessage ErrorText { get; set; }
        public override ErrorMessage ErrorHintText { get; set; }

        public override void ViewDidLoad()
        {
            // new decimal(double) gives a smallest entry of one cent; both limits are set before
            // base.ViewDidLoad runs.
            MinAmount = new decimal(0.01);
            MaxAmount = EvreTor.Instance.GoalCache?.Goal?.Balance ?? 50000;
            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString(nameof(MpObjectiveLiquidatePartialViewModel).ToLower());
            base.ViewWillAppear();
        }

        public override void CheckForErrorsInAmount()
        {
            // MaxAmount holds the goal balance here, so these checks are against what the goal
            // holds. Example with a balance of 120: 150 takes this branch, 120 takes the next one,
            // and 119.99 clears the error.
            if (MaxAmount < ReinforcementAmount)
            {
                // ErrorText and ErrorHintText are plain properties with no change notification, so
                // both are filled in before HasError, whose setter goes through SetProperty, is
                // switched on.
                ErrorText = new ErrorMessage()
                {
                    FirstPart = LanguageService["Message_Label_mp_validation10", "!Está a tentar liquidar um montante superior ao saldo acumulado neste objectivo.!", TextResource.MESSAGE],
                    BoldPart = string.Empty,
                    LastPart = string.Empty
                };

                ErrorHintText = new ErrorMessage()
                {
                    FirstPart = LanguageService["Message_Label_mp_validation4", "!Por favor, ajuste o montante para prosseguir.!", TextResource.MESSAGE],
                    BoldPart = string.Empty,
                    LastPart = string.Empty
                };

                HasError = true;
            }
            else if (MaxAmount == ReinforcementAmount)
            {
                // An amount equal to the whole balance is also rejected on this screen. The hint
                // is split into three parts so the name of the total settling option sits in the
                // bold part.
                ErrorText = new ErrorMessage()
                {
                    FirstPart = LanguageService["Message_Label_mp_validation5", "!Está a tentar liquidar a totalidade do saldo acumulado neste objectivo.", TextResource.MESSAGE],
                    BoldPart = string.Empty,
                    LastPart = string.Empty
                };

                ErrorHintText = new ErrorMessage()
                {
                    FirstPart = LanguageService["Message_Label_mp_validation6", "!Se for esse o seu propósito, volte atrás e seleccione!", TextResource.MESSAGE] + " ",
                    BoldPart = LanguageService["Controls_Buton_mp_total_settling", "!liquidação total!", TextResource.CONTROLS] + ". ",
                    LastPart = " " + LanguageService["Message_Label_mp_validation7", "!Ou ajuste o montante para prosseguir.!", TextResource.MESSAGE]
                };

                HasError = true;
            }
            else HasError = false;
        }

        public override void NavigateNext()
        {
            // Both values are written to the shared EvreTor instance before navigation, so they
            // are in place when the summary screen opens; the analytics call follows the
            // navigation.
            EvreTor.Instance.CurrentLiquidationValue = ReinforcementAmount;
            EvreTor.Instance.CurrentOperationDate = System.DateTime.UtcNow;
            NavigationService.GoToMpObjectiveLiquidatePartialSummary();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpObjectiveLiquidatePartialNav, Utils.AnalyticsEvents.MpObjectiveLiquidatePartialSummaryNav);
        }
    }
}
