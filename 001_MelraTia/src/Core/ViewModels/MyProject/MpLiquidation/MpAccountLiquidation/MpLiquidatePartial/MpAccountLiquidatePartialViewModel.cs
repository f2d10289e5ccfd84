using System;
using System.Collections.Generic;
using AlriTo.Core;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial
{
    /// <summary>
    /// Mp account liquidate partial view model.
    /// </summary>
    public class MpAccountLiquidatePartialViewModel : MpBaseAmountViewModel
    {
        List<meltania.Proxies.MyProject.GoalDto> _goals;
        bool _hasError;

        public override string AnalyticsScreenName => AnalyticsEvents.MpAccountLiquidatePartialNav;

        /// <summary>
        /// Subtitle
        /// </summary>
        public override string Subtitle => LanguageService["Message_Label_partial_savings_liquidation", "!liquidação parcial da poupança!", TextResource.MESSAGE].ToUpper();

        /// <summary>
        /// Description
        /// </summary>
        public override string DescriptionText => LanguageService["Message_Label_mp_partial_settling_message", "!Que montante pretende liquidar?!", TextResource.MESSAGE];

        /// <summary>
        /// Minimum amount text
        /// </summary>
        public override string MinimumAmountText => string.Empty;

        /// <summary>
        /// Currency string presentation
        /// </summary>
        public override string Currency => "EUR";

        /// <summary>
        /// The confirm button text.
        /// </summary>
        /// <value>The confirm button text.</value>
        public override string ButtonText => LanguageService["Message_Label_mp_choose_goals", "!escolher objectivos!", TextResource.MESSAGE].ToUpper();

        /// <summary>
        /// The placeholder.
        /// </summary>
        /// <value>The placeholder text.</value>
        public override string Placeholder => "0";

        /// <summary>
        /// Gets or sets the minimum amount.
        /// </summary>
        /// <value>The minimum amount.</value>
		public override decimal MinAmount { get; set; }

        /// <summary>
        /// Gets or sets the max amount.
        /// </summary>
        /// <value>The max amount.</value>
		public override decimal MaxAmount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:MelraTia.Core.ViewModels.MyProject.Base.MpBaseAmountViewModel"/> has error.
        /// </summary>
        /// <value><c>true</c> if has error; otherwise, <c>false</c>.</value>
		public override bool HasError
        {
            get
            {
                return _hasError;
            }
            set
            {
                this.SetProperty(ref _hasError, value);
            }
        }

        /// <summary>
        /// Gets or sets the error text.
        /// </summary>
        /// <value>The error text.</value>
		public override ErrorMessage ErrorText { get; set; }

        /// <summary>
        /// Gets or sets the error details text
        /// </summary>
        /// <value>The error details text.</value>
		public override ErrorMessage ErrorHintText { get; set; }

        /// <summary>
        /// View model loaded, sets the amount limits from the goals balances
        /// </summary>
        public override async void ViewDidLoad()
        {
            // The smallest amount accepted is one cent.
            MinAmount = new decimal(0.01);

            decimal balance = 0;
            // Uses the cached goals when present; otherwise they are fetched and _goals is set in
            // CallWebServiceSucceed.
            _goals = EvreTor.Instance.MyProjectGoals?.Goals;
            if (_goals == null)
            {
                ServiceCalled = "GetGoals";
                // Awaited so that _goals is filled before the balances are summed below.
                await CallWebService(async () => await ServiceManager.Current.Invoke<GetGoals>(new Input.MyProject.GetGoalsInputData()));
            }
            // Goals with no balance count as zero, and with no goals at all the maximum stays
            // zero.
            if (_goals != null)
            {
                foreach (var g in _goals)
                    balance += g.Balance ?? 0.0M;
            }
            MaxAmount = balance;

            // The base load runs last so it already sees the final MinAmount and MaxAmount.
            base.ViewDidLoad();
        }

        /// <summary>
        /// The view will appear after the view is loaded.
        ///  Before each appearence, the variable configurations need to be set.
        /// </summary>
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpaccountliquidatepartial");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Checks for errors in amount.
        /// </summary>
		public override void CheckForErrorsInAmount()
        {
            // The amount is above the combined goal balances.
            if (MaxAmount < ReinforcementAmount)
            {
                ErrorText = new ErrorMessage
                {
                    FirstPart = LanguageService["Message_Label_mp_validation2", "!A sua poupança!", TextResource.MESSAGE] + " ",
                    BoldPart = LanguageService["Message_Label_mp_general_maintitle", "!CA Poupança My Project!", TextResource.MESSAGE],
                    LastPart = " " + LanguageService["Message_Label_mp_validation3", "!não dispõe de saldo suficiente para liquidar o montante pretendido.!", TextResource.MESSAGE]
                };
                ErrorHintText = new ErrorMessage
                {
                    FirstPart = LanguageService["Message_Label_mp_validation4", "!Por favor ajuste o montante para prosseguir.!", TextResource.MESSAGE],
                    BoldPart = string.Empty,
                    LastPart = string.Empty,
                };
                HasError = true;
            }
            else if (MaxAmount == ReinforcementAmount)
            {
                ErrorText = new ErrorMessage
                {
                    FirstPart = LanguageService["Message_Label_mp_validation5", "!Está a tentar liquidar a totalidade do saldo acumulado na sua poupança!", TextResource.MESSAGE] + " ",
                    BoldPart = LanguageService["Message_Label_mp_general_maintitle", "!CA Poupança My Project!", TextResource.MESSAGE],
                    LastPart = string.Empty
                };
                ErrorHintText = new ErrorMessage
                {
                    FirstPart = LanguageService["Message_Label_mp_validation6", "!Se for esse o seu propósito, volte atrás e seleccione!", TextResource.MESSAGE] + " ",
                    BoldPart = LanguageService["Controls_Buton_mp_total_settling", "!liquidação total!", TextResource.CONTROLS] + ". ",
                    LastPart = " " + LanguageService["Message_Label_mp_validation7", "!Ou ajuste o montante para prosseguir.!", TextResource.MESSAGE]
                };
                HasError = true;
            }
            else
            {
                HasError = false;
            }
        }

        public override void NavigateNext()
        {
            // Stored on the application instance because the goals screen reads it as its target
            // value.
            EvreTor.Instance.CurrentLiquidationValue = ReinforcementAmount;
            NavigationService.GoToMpAccountLiquidatePartialParameters();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidatePartialNav, AnalyticsEvents.MpAccountLiquidatePartialParametersNav);
        }

        /// <summary>
        /// Call this when the web-service call succeeds
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            if (output is GetGoalsOutputData prod)
            {
                // The partial liquidation analytics event is recorded when the goals load.
                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpAccountLiquidationPartial, null);
                EvreTor.Instance.MyProjectGoals = prod;
                _goals = prod.Goals;
            }
            else
            {
                // Any other response is treated as a timeout.
                TransactionCompletedError(output);
            }
        }

        /// <summary>
        /// Handles an unexpected service response
        /// </summary>
        void TransactionCompletedError(OutputData output)
        {
            HandleTimeoutException();
        }
    }
}
