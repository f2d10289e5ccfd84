/*
 * Lists the customer's personal-loan contracts and offers a new loan simulation. On each
 * appearance it fetches the contract list. When the shared reload flag is set, it first refreshes
 * the credit limit, the customer context and the simulation defaults. Every response arrives
 * through CallWebServiceSucceed, which writes it to shared EvreTor state, or to Loans for the
 * contract list. Choosing a row or the simulation button stores the choice in shared state and
 * navigates, and back goes to the dashboard.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using meltania.Proxies.CAPronto;
using MelraTia.App;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Language;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex
{
    public class CapCreditsViewModel : CaProntoBaseViewModel
    {
        /// <summary>
        /// Null until the first contract list response arrives; NavigateToCreditDetail indexes into
        /// it, so rows should only be offered once it is filled.
        /// </summary>
        public List<ContaCCOPorAdesaoParticularDetalhe> Loans;
        public override string AnalyticsScreenName => AnalyticsEvents.CapCreditsNav;
        public string SubtitleText => LanguageService["Message_Label_cap_credit_list_contracts", "!Os seus contratos!", TextResource.MESSAGE];
        public string DecriptionText => LanguageService["Message_Label_cap_credit_list_credit_description", "!Agência!", TextResource.MESSAGE];
        public string DebtText => LanguageService["Message_Label_cap_missing_amount", "!Montante em dívida!", TextResource.MESSAGE];
        public string DueDateAndValueText => LanguageService["Message_Label_cap_credit_list_date_value", "!Data e valor da próxima prestação!", TextResource.MESSAGE];
        public string InfoTitleText => LanguageService["Message_Label_cap_credit_list_info_title", "!Informação!", TextResource.MESSAGE];
        public string InfoDescriptionText => LanguageService["Message_Label_cap_credit_list_info_content", "!Se aderiu à moratória, o valor da prestação apresentada poderá vir a ser ajustado em função das condições dessa moratória!", TextResource.MESSAGE];
        public string ButtonText => LanguageService["Message_Label_cap_credit_list_sim_new_credit", "!Simular novo crédito!", TextResource.MESSAGE].ToUpper();

        /// <summary>
        /// Simulation is offered only when the campaign plafond in the shared input is above zero;
        /// a value of 0 or less disables it.
        /// </summary>
        public bool IsSimulationEnabled =>
            EvreTor.Instance.CapInput.CampaignPlafond > 0;
        
        public CapCreditsViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService
                ["Message_Label_cap_credit_list_title", "!Crédito pessoal!", TextResource.MESSAGE];
        }

        /// <summary>
        /// The base runs first, then the reload; control returns to the caller at the first
        /// unfinished await, so the screen appears before the data arrives.
        /// </summary>
        public override async void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capcredits");
            base.ViewWillAppear();
            await ReloadObsaBexAsync();
        }

        private async Task ReloadObsaBexAsync()
        {
            await Task.Run(async () =>
            {
                ShowProgress("");
                // The flag is cleared at the end of ForceObsaBexDataReloadAsync, so the three
                // extra calls run once for each time something sets it.
                if (EvreTor.Instance.ReloadObsaBexData)
                {
                    await ForceObsaBexDataReloadAsync();
                }

                ServiceCalled = "ConsultaContas_CCO_PorAdesaoParticular";
                // The response is handled in CallWebServiceSucceed, which fills Loans and the
                // shared loan count.
                await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaContas_CCO_PorAdesaoParticular>(new ConsultaContas_CCO_PorAdesaoParticularInputData()));
                HideProgress();
            });

            // Raised after the background work completes, so bindings pick up Loans and the texts
            // together.
            RaiseAllPropertiesChanged();
        }

        private async Task ForceObsaBexDataReloadAsync()
        {
            await Task.Run(async () =>
            {
                ShowProgress("");

                await CallWebService(async () =>
                {
                    // Asks for the pre-approved limit of the current customer with fixed product
                    // and channel codes; the result goes to SetCapCreditLimits.
                    var creditData = new ConsultaLimiteCreditoPreAprovadoInputData()
                    {
                        NrCliente = AccountsManager.AccountAssociatedData.CustomerNumber,
                        Produto = "1800",
                        Canal = "HMB"
                    };
                    // ServiceCalled is set inside each lambda, just before its request, so it
                    // names the call that is actually running.
                    ServiceCalled = "ConsultaLimiteCreditoPreAprovado";
                    return await ServiceManager.Current.Invoke<ConsultaLimiteCreditoPreAprovado>(creditData);
                });

                // The three calls run one after another; this one uses the current subscription,
                // and its result updates the shared account data.
                await CallWebService(async () =>
                {
                    var customerContextInput = new GetCustomerContextInputData()
                    {
                        SubscriptionId = EvreTor.Instance.CurrentSubscription
                    };
                    ServiceCalled = "GetCustomerContext";
                    return await ServiceManager.Current.Invoke<GetCustomerContext>(customerContextInput);
                });

                await CallWebService(async () =>
                {
                    // Goal, rate and credit family come from the shared input; the returned
                    // defaults go to SetCapSimDefaultValues.
                    var defaultValuesInputData = new DefaultValuesInputData()
                    {
                        IdGoal = EvreTor.Instance.CapInput.IdGoal,
                        IdRate = EvreTor.Instance.CapInput.IdRate,
                        CreditFamily = EvreTor.Instance.CapInput.CreditFamily
                    };
                    ServiceCalled = "GetDefaultValues";
                    return await ServiceManager.Current.Invoke<GetDefaultValues>(defaultValuesInputData);
                });

                HideProgress();
            });
            // Reset only after the whole background block has finished; if that block throws, the
            // flag stays set for the next appearance.
            EvreTor.Instance.ReloadObsaBexData = false;
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ConsultaLimiteCreditoPreAprovadoOutputData credits:
                    EvreTor.Instance.SetCapCreditLimits(credits);
                    break;
                case GetCustomerContextOutputData accounts:
                    EvreTor.Instance.UpdateCustomerAccountsData(accounts);
                    break;
                case DefaultValuesOutputData defaultValue:
                    EvreTor.Instance.SetCapSimDefaultValues(defaultValue);
                    break;
                case ConsultaContas_CCO_PorAdesaoParticularOutputData loans:
                    // A null contract list becomes an empty one, so Loans.Count and the stored
                    // LoansCreditCount are 0. The revoke completion screen reads that count to
                    // choose its button.
                    Loans = EvreTor.Instance.IdentifyObsaBexCredits(loans).Contas ?? new List<ContaCCOPorAdesaoParticularDetalhe>();
                    EvreTor.Instance.LoansCreditCount = Loans.Count;
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        public void NavigateToCreditDetail(int index)
        {
            // index must lie within Loans; an out-of-range index or an unloaded list throws.
            var selectedLoan = Loans[index];
            // Only the account number of the chosen contract is passed on, through shared state.
            EvreTor.Instance.SelectedCapCreditAccountNumber = selectedLoan.Conta;

            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapCreditsNav, AnalyticsEvents.CapCreditDetailNav);
            NavigationService.GoToCapCreditDetail();
        }
        
        public void NavigateToCapSimulation()
        {
            // Without a recorded CRC authorisation the user goes to onboarding first instead of
            // straight to the simulation; analytics records the matching target screen.
            if (EvreTor.Instance.CapCreditCache.IsCrcAuthGiven)
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapCreditsNav, AnalyticsEvents.CapSimParametersNav);
                NavigationService.GoToCapSimulation();
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapCreditsNav, AnalyticsEvents.CapCrcAuthorizationNav);
                NavigationService.GoToCapOnBoarding();
            }
        }

        public override bool CanNavigateBack(out bool popOne)
        {
            // Back is handled by NavigateBack, not by finishing the screen.
            popOne = false;
            // BackNavigationEnable is set to true in the constructor, so this reports back as
            // available unless something changes it.
            return BackNavigationEnable;
        }

        public override void NavigateBack()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsEvents.CapCreditsNav);
            // Returns to the dashboard rather than the previous screen, after recording the back
            // press.
            NavigationService.GoBackToDashboard();
        }
    }
}
