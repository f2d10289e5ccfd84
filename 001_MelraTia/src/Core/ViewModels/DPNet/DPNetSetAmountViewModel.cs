/*
 * Handles the step where the user enters the amount to deposit. The constructor sets the title,
 * the renewal text and the allowed range from the selected card. ViewDidLoad fetches the
 * authorized balance of the selected account. For the Super product it also lists the figures
 * cached as YearLongDPInfo by the onboarding screen. CheckForErrorsInAmount checks
 * ConstitutionAmount against the range and the balance. NavigateNext stores the amount and the
 * renewal choice in DpNetCache before moving to the data confirmation screen.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet
{
    public class DPNetSetAmountViewModel : DPNetBaseViewModel
    {
        /// <summary>
        /// Holds only the balance message; an amount outside the range sets HasError but leaves
        /// this empty.
        /// </summary>
        public string ErrorText;
        public List<(string value, string label)> InfoList;

        /// <summary>
        /// Stays zero until ViewDidLoad has loaded it, so any earlier check flags every positive
        /// amount as over the balance.
        /// </summary>
        private decimal _authorizedBalance;

        public bool HasError { get; set; }

        public decimal MinAmount { get; set; }
        public decimal MaxAmount { get; set; }
        public bool IsRenovation { get; set; }
        public string DPNetRenovationText { get; set; }

        public string Currency => "EUR";
        public string Placeholder => "0,0";

        /// <summary>
        /// Both bounds are inclusive, and the balance is not checked here. Example: with Min 500
        /// and Max 50000, an amount of 500 allows navigation.
        /// </summary>
        public bool CanNavigateNext => (ConstitutionAmount >= MinAmount && ConstitutionAmount <= MaxAmount);

        public override string AnalyticsScreenName
        {
            get
            {
                return AnalyticsEvents.DPNetChooseAmountNav;
            }
        }

        public string DPNetTopInfoText => LanguageService["Message_dp_net_set_amount_top_info", "!Indique o montante de constituição!", TextResource.MESSAGE];
        public string DPNetAmountInfoTextPart1 => LanguageService["Message_dp_net_set_amount_info", "!Montante máximo de!", TextResource.MESSAGE];
        public string DPNetAmountInfoTextPart2 => LanguageService["Message_dp_net_set_amount_info2", "!e mínimo de!", TextResource.MESSAGE];
        public string DPNetButtonText => LanguageService["Message_dp_net_set_amount_continue", "!CONFIRMAR!", TextResource.MESSAGE];

        public DPNetSetAmountViewModel()
        {
            GetDPInfo();
            var isDpNet = SelectedDP.Type == DPNetEnum.DPNet;
            Title = isDpNet ? LanguageService["Message__dp_net_title", "!DP Net!", TextResource.MESSAGE] : LanguageService["Message_dp_net_plus_title", "!DP Net Super!", TextResource.MESSAGE];
            DPNetRenovationText = isDpNet ? LanguageService["Message_dp_net_set_amount_renovation", "!Renovação automática!", TextResource.MESSAGE] : LanguageService["Message_dp_net_super_set_amount_renovation", "!Renovação Automática no DP NET 366 Dias!", TextResource.MESSAGE];

            // The bounds come from the selected card's MinimumSelectedAmount and
            // MaximumSelectedAmount, not from the lists built on the onboarding screen.
            MinAmount = SelectedDP.MinimumSelectedAmount;
            MaxAmount = SelectedDP.MaximumSelectedAmount;
        }

        public async override Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            SaldoData saldoData = await BalanceManager.GetBalanceForAccount(AccountsManager.SelectedAccount.AccountNumber);
            // A failed balance request gives null; _authorizedBalance then stays zero.
            if (saldoData != null)
                _authorizedBalance = saldoData.authorizedBalance;

            var isDpNet = SelectedDP.Type == DPNetEnum.DPNet;

            // Tuples here put the translated label in the slot named value, and the formatted
            // figure in label.
            if (!isDpNet)
            {
                var yearLongDP = EvreTor.Instance.DpNetCache.YearLongDPInfo;

                InfoList = new List<(string value, string label)>
                {
                    (
                    LanguageService["Message_dp_net_maximum_amount_title", "!Montante máximo de constituição!", TextResource.MESSAGE],
                    VMFormatter.ToAmountFormat(yearLongDP.MaximumAmount)
                    ),
                    (
                    LanguageService["Message_dp_net_minimum_amount_title", "!Montante minimo de constituição!", TextResource.MESSAGE],
                    VMFormatter.ToAmountFormat(yearLongDP.MinimumAmount)
                    ),
                    (
                    LanguageService["Message_dp_net_tanb_title", "!Taxa de juro (TANB)!", TextResource.MESSAGE],
                    yearLongDP.TANB + "%"
                    ),
                    (
                    LanguageService["Message_dp_net_deadline_title", "!Prazo!", TextResource.MESSAGE],
                    ToDescription(yearLongDP.Deadline)
                    )
                };
            }
            else
            {
                // The DP Net product gets an empty list rather than null.
                InfoList = new List<(string value, string label)>();
            }
            RaiseAllPropertiesChanged();
        }

        public void CheckForErrorsInAmount()
        {
            // Example: Min 500, Max 50000 and balance 1000. An amount of 2000 fails only the
            // balance check, so HasError is true and ErrorText holds the balance message. An
            // amount of 100 fails the minimum check, so HasError is true but ErrorText is empty.
            var hasErrorMax = ConstitutionAmount > MaxAmount;
            var hasErrorMin = ConstitutionAmount < MinAmount;
            var hasErrorAuthorizedBalance = ConstitutionAmount > _authorizedBalance;

            HasError = hasErrorMax || hasErrorMin || hasErrorAuthorizedBalance;
            ErrorText = hasErrorAuthorizedBalance ? LanguageService["Message_dp_net_error_overAvailableBalance", "!O saldo autorizado não lhe permite efectuar esta operação.!", TextResource.MESSAGE] : string.Empty;

            RaiseAllPropertiesChanged();
        }

        public void NavigateNext()
        {
            // Both values are written to the shared cache before navigating, so they are still
            // available after this view model is gone.
            EvreTor.Instance.DpNetCache.Renovation = IsRenovation;
            EvreTor.Instance.DpNetCache.ConstitutionAmount = ConstitutionAmount;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetAccountSelectNav, AnalyticsEvents.DPNetDataConfirmationNav);
            NavigationService.GoToDPNetDataConfirmation();
        }

        public void ChangeRenovation(bool renovation)
        {
            IsRenovation = renovation;
            RaiseAllPropertiesChanged();
        }
    }
}
