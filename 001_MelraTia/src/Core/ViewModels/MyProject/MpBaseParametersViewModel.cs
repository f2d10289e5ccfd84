/*
 * Shared base for screens that collect a savings goal's parameters: target amount, duration, and
 * an optional monthly contribution with its day. On load, it makes sure the cached goal has
 * settings, defaulting the period to monthly, then copies the day, balance and elapsed duration
 * into bindable properties. `SetIncrementDayAs` toggles the monthly schedule as a unit, and
 * `CanCreateObjective` validates the user's inputs against the loaded base balance. Derived
 * screens supply `NavigateNext`. The state lives in `EvreTor.Instance.GoalCache`, which must be
 * populated before `ViewDidLoad` runs.
 */
using System;
using meltania.Proxies.MyProject;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject
{
    public abstract class MpBaseParametersViewModel : MyProjectBaseViewModel
    {
        /// <summary>
        /// Each concrete parameter screen decides where the flow goes after its parameters are
        /// accepted.
        /// </summary>
        public abstract void NavigateNext();

        #region Parameters for Header

        public string SetParametersSubtitle
        {
            get => LanguageService["Message_Label_mp_create_title4", "!DEFINIÇÃO DO NOVO OBJECTIVO!", TextResource.CONTROLS].ToUpper();
        }

        public string SetParametersDescription
        {
            get => LanguageService["Message_Label_mp_create_message9", "!Montante de constituição inicial de!", TextResource.MESSAGE];
        }

        public string SetParametersActivateMonthly
        {
            get => LanguageService["Message_Label_mp_create_message10", "!Activar entregas mensais?!", TextResource.MESSAGE];
        }

        public string SetParametersSetDueDate
        {
            get => LanguageService["Message_Label_mp_create_message11", "!Agendar um dia para a entrega mensal!", TextResource.MESSAGE];
        }

        public string SetParametersSetDueDateComplete
        {
            get => LanguageService["Message_Label_mp_create_message12", "!Entrega mensal agendada para dia!", TextResource.MESSAGE];
        }

        public string SetParametersButton
        {
            get => LanguageService["Controls_Buton_mp_complete", "!DEFINIR PARÂMETROS!", TextResource.CONTROLS].ToUpper();
        }

        public string SetParametersInformationTitle
        {
            get => LanguageService["Message_Label_mp_general_information", "!Informação!", TextResource.MESSAGE];
        }

        public string SetParametersInformationDescription
        {
            get => LanguageService["Message_Label_mp_messa_definition_objective_inf", "!Defina o valor do objectivo e o prazo em que pretende concretizá-lo. O valor da entrega mensal necessária para concretizar o objectivo é-lhe indicado podendo ajustá-lo .!", TextResource.MESSAGE];
        }

        #endregion

        #region Parameters

        public string SetParametersTotalAmount
        {
            get => LanguageService["Message_Label_mp_create_parameter1", "!Montante \ntotal!", TextResource.MESSAGE];
        }

        public string SetParametersTotalAmountDescription
        {
            get => LanguageService["Message_Label_mp_general_euros", "Euros", TextResource.MESSAGE];
        }

        public string SetParametersDuration
        {
            get => LanguageService["Message_Label_mp_create_parameter2", "!Prazo do \nobjectivo!", TextResource.MESSAGE];
        }

        public string SetParametersDurationDescription
        {
            get => LanguageService["Message_Label_mp_general_months", "!Meses!", TextResource.MESSAGE];
        }

        public string SetParametersMonthly
        {
            get => LanguageService["Message_Label_mp_create_parameter3", "!Entrega \nmensal!", TextResource.MESSAGE];
        }

        public string SetParametersMonthlyDescription
        {
            get => LanguageService["Message_Label_mp_general_eurosmonths", "!Euros/Mês!", TextResource.MESSAGE];
        }

        public string SetParametersCurrencyPerTimePeriod {
            get => LanguageService["Message_Label_mp_general_emonth", "!€/Mês!", TextResource.MESSAGE];
        }
        #endregion

        #region Buttons
        public string OkButton
        {
            get => LanguageService["Message_Label_mp_general_ok", "!OK!", TextResource.MESSAGE].ToUpper();
        }

        public string CancelButton
        {
            get => LanguageService["Message_Label_mp_general_cancel", "!CANCELAR!", TextResource.MESSAGE].ToUpper();
        }
        #endregion

        /// <summary>
        /// Points at the same goal object held in `GoalCache`, so edits made through this property
        /// change the shared cached goal.
        /// </summary>
        public GoalDto Goal { get; set; }

        public decimal TargetAmount { get; set; }

        public float TargetMonthSpan { get; set; }

        public decimal IncrementAmount { get; set; }

        public IncrementPeriodsEnum IncrementPeriod { get; set; }

        public int? IncrementDay { get; set; }

    	/// <summary>
    	/// Starting balance against which a new target must be larger; see `CanCreateObjective`.
    	/// </summary>
    	public decimal?	BaseBalance { get; set; }

    	public decimal? BaseDuration { get; set; }

    	public bool ShouldDisplayDescription { get; set; }

        public bool HasIncrementDay { get; set; }

        public bool HasIncrementPeriod { get; set; }

		
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();            
        }

		public override void ViewDidLoad()
        {
            base.ViewDidLoad();      

            // A goal without settings gets a fresh object defaulted to monthly, so the reads below
            // can dereference `GoalSettings` without null checks.
            if (EvreTor.Instance.GoalCache.Goal.GoalSettings == null)
            {
                EvreTor.Instance.GoalCache.Goal.GoalSettings = new GoalSettingsDto();
                EvreTor.Instance.GoalCache.Goal.GoalSettings.IncrementPeriod = IncrementPeriodsEnum.Mensal;
            }

            Goal = EvreTor.Instance.GoalCache.Goal;

   			// Because settings were guaranteed above, this is true exactly when a day is already
   			// stored.
   			HasIncrementDay = Goal.GoalSettings?.IncrementDay != null;

            // True only when the stored period is something other than monthly. Freshly created
            // settings therefore yield false.
            HasIncrementPeriod = EvreTor.Instance.GoalCache.Goal.GoalSettings
                                                          .IncrementPeriod != IncrementPeriodsEnum.Mensal;

       		IncrementDay = Goal.GoalSettings?.IncrementDay;

            // Uses the goal's existing balance if it has one, otherwise the reinforcement amount
            // from the cache. For example, a null balance with a reinforcement of 250 gives 250.
            BaseBalance = (decimal) (EvreTor.Instance.GoalCache.Goal.Balance ??
                                     EvreTor.Instance.GoalCache.ReinforcementAmount);

            // Months already elapsed, derived as total span minus remaining months. For example, a
            // 24-month goal with 18 remaining gives 6.
            BaseDuration = EvreTor.Instance.GoalCache.Goal.GoalSettings.TargetMonthSpan
                     - EvreTor.Instance.GoalCache.Goal.RemainingMonths;

       		ShouldDisplayDescription = (BaseBalance == null);


			RaiseAllPropertiesChanged();            
        }		

        /// <summary>
        /// Keeps the three related values consistent: a schedule is either fully on with a day and
        /// monthly period, or fully off with no day and period NA.
        /// </summary>
        public void SetIncrementDayAs(bool active, int? incrementDay = null)
        {
            // Both conditions are required. `SetIncrementDayAs(true, 5)` turns the schedule on for
            // day 5, while `SetIncrementDayAs(true)` without a day clears it exactly as `false`
            // would.
            if (active && incrementDay != null)
            {
                HasIncrementDay = true;
                IncrementDay = incrementDay;
                IncrementPeriod = IncrementPeriodsEnum.Mensal;
            }
            else
            {
                HasIncrementDay = false;
                IncrementDay = null;
                IncrementPeriod = IncrementPeriodsEnum.NA;
            }
        }

        public override void ShowHelp()
        {
            // No popup is shown when the localized help text resolves to null or empty.
            if (String.IsNullOrEmpty(SetParametersInformationDescription))
                return;

            NavigationService.ShowInformationPopup(
                LanguageService["Message_Label_mp_general_information", "!Informação!", TextResource.MESSAGE],
                SetParametersInformationDescription, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), false);
        }

        /// <summary>
        /// Receives the user's raw integer inputs and checks them against the state loaded in
        /// `ViewDidLoad`.
        /// </summary>
        public bool CanCreateObjective(int totalAmount, int duration, bool monthlySwitch,
            int monthlyAmount)
        {
            // The int is lifted to compare with the nullable decimal, so a null `BaseBalance`
            // makes this false. Example: balance 100, total 500, duration 12 passes; total 100
            // fails because it must exceed the balance.
            bool canCreateObjective = totalAmount > BaseBalance && duration > 0; // The objective amount and term must always be valid.

            // With the switch on, a null `IncrementDay` also fails, since a lifted comparison with
            // null is false. Example: monthly amount 20 with day 0 or no day is rejected.
            if (monthlySwitch)
            {
                // The monthly amout and incremet day must be valid only if the switch is on.
                canCreateObjective = canCreateObjective && monthlyAmount > 0 && IncrementDay > 0;
            }

            return canCreateObjective;
        }

        protected MpBaseParametersViewModel() : base()
        {                
        }
    }
}
