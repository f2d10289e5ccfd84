/*
 * Shows the summary of a credit that has just been contracted and chooses where the user goes
 * next. ViewDidLoad builds the label/value summary from the shared CapCreditCache, then requests
 * the user's credit accounts. The response passes through IdentifyObsaBexCredits and sets both the
 * button title and the _hasCredits flag. NavigateFromCreditCompletion reads that flag to open
 * either the credit list or the dashboard. In both cases it then raises the ObsaBex reload flag.
 */
using DorroVan;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Language;
using System;
using System.Collections.Generic;
using MelraTia.App;
using MelraTia.Core.Services.CAPronto;
using System.Threading.Tasks;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Utils;
using MelraTia.Core.Application.CAPronto;

namespace MelraTia.Core.ViewModels.ObsaBex
{
    public class CapCreditCompleteViewModel : CaProntoBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CapCreditCompleteNav;

        public string CreditCompleteTitle { get => LanguageService["Message_Label_cap_creditcomplete_credit_title", "!O seu crédito!", TextResource.MESSAGE]; }
        public string CreditCompleteSubtitle { get => LanguageService["Message_Label_cap_creditcomplete_credit_subtitle", "!EXEMPLO PRONTO celebrado com sucesso.!", TextResource.MESSAGE]; }
        public string CreditCompleteRevokeLabel { get => LanguageService["Message_Label_cap_creditcomplete_credit_revoke1", "!O montante de crédito contratado será disponibilizado na sua conta DO associada ao contrato nos seguintes prazos: Se o contrato tiver sido celebrado entre as 07h31 e as 22h00, o montante do empréstimo será creditado, em regra, até 30 minutos após a concretização de toda a operação; Se o contrato tiver sido celebrado entre as 22h01 e as 07h30 do dia seguinte, o montante do empréstimo será creditado, em regra, cerca das 08h00 do referido dia seguinte.\nCaso pretenda exercer o seu direito de livre revogação, nos termos do disposto no artigo 17º do DL. 133/2009, de 2 de Junho, pode efectuá-lo neste dispositivo, na opção Exemplo Pronto > Detalhe do Contrato!", TextResource.MESSAGE]; }
        public string CreditCompleteCreditButtonTitle { get; set; }

        /// <summary>
        /// Holds (label, formatted value) pairs in display order. It stays null until ViewDidLoad
        /// builds it.
        /// </summary>
        public List<(string, string)> CreditSummaryList;
        /// <summary>
        /// Only UpdateCreditCompleteButton sets this flag. If the credits call never succeeds it
        /// stays false, and the user is sent to the dashboard.
        /// </summary>
        bool _hasCredits;

        /// <summary>
        /// Reads straight through to the singleton's credit cache, which the simulation flow fills
        /// in earlier.
        /// </summary>
        private CapCreditCache CreditCache { get => EvreTor.Instance.CapCreditCache; }

        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Rate and Taeg are read with .Value and cast to double so they can be formatted with
            // fixed decimals below.
            Double rate = (Double)CreditCache.Rate.Value;
            Double taeg = (Double)CreditCache.Taeg.Value;

            // Amounts go through FormatFloatToText and get a trailing euro sign. TAN shows three
            // decimals and TAEG one, in the screen culture. For example, a rate of 6.5 shows as
            // 6.500% and a taeg of 8.14 as 8.1%.
            CreditSummaryList = new List<(string, string)>
            {
             (LanguageService["Message_Label_cap_sim_total_amount", "!Montante!", TextResource.MESSAGE], $"{FormatFloatToText((double)CreditCache.Total)}€"),
             (LanguageService["Message_Label_cap_sim_duration", "!Prazo!", TextResource.MESSAGE], $"{CreditCache.Term} {LanguageService["Message_Label_cap_prehire_months", "!meses!", TextResource.MESSAGE]}"),
             (LanguageService["Message_Label_cap_sim_monthly", "!Prestação!", TextResource.MESSAGE], $"{FormatFloatToText((double)CreditCache.InstallmentTotal.Value)}€"),
             (LanguageService["Message_Label_cap_interest_rate", "!TAN!", TextResource.MESSAGE].ToUpper(), rate.ToString("N3", Culture) + "%"),
             (LanguageService["Message_Label_cap_taeg", "!TAEG!", TextResource.MESSAGE].ToUpper(), taeg.ToString("N1", Culture) + "%"),
             (LanguageService["Message_Label_cap_mtic", "!MTIC!", TextResource.MESSAGE].ToUpper(), $"{FormatFloatToText((double)CreditCache.TotalCreditCost.Value)}€")
            };
            // ServiceCalled is set before the request so the base handler knows which service is
            // in flight.
            ServiceCalled = nameof(ConsultaContas_CCO_PorAdesaoParticular);
            await LoadCreditsAsync();
            // All bindings are refreshed after the call completes, so the summary and the button
            // title update together.
            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capcreditcomplete");

            base.ViewWillAppear();
        }

        public async Task LoadCreditsAsync()
        {
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaContas_CCO_PorAdesaoParticular>(new ConsultaContas_CCO_PorAdesaoParticularInputData()));
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ConsultaContas_CCO_PorAdesaoParticularOutputData creditsResponse:
                    // The raw response is filtered by IdentifyObsaBexCredits before it decides the
                    // button.
                    ConsultaContas_CCO_PorAdesaoParticularOutputData contas = EvreTor.Instance.IdentifyObsaBexCredits(creditsResponse);
                    UpdateCreditCompleteButton(contas);
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        private void UpdateCreditCompleteButton(ConsultaContas_CCO_PorAdesaoParticularOutputData outputData)
        {
            // Any non-null account list counts as having credits, including an empty one. A null
            // response or a null list gives false.
            _hasCredits = outputData?.Contas != null;
            CreditCompleteCreditButtonTitle = _hasCredits ? LanguageService["Controls_Button_cap_creditcomplete_see_credits", "!VER CRÉDITOS!", TextResource.CONTROLS].ToUpper() : LanguageService["Controls_Button_cap_creditcomplete_conclude", "!CONCLUIR!", TextResource.CONTROLS].ToUpper();
        }

        public void NavigateFromCreditCompletion()
        {
            if (_hasCredits)
            {
                NavigationService.GoToCapCredits();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapCreditCompleteNav, AnalyticsEvents.CapCreditsListNav);
            }
            else
            {
                NavigationService.GoToDashboard();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapCreditCompleteNav, AnalyticsEvents.DashboardNav);
            }
            // The reload flag is raised on both branches, after navigation has been requested.
            EvreTor.Instance.ReloadObsaBexData = true;
        }
    }
}
