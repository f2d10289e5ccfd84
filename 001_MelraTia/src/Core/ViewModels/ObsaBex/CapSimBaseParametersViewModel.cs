/*
 * Abstract base for the credit simulator screen. It holds the chosen amount and term, sends them
 * with campaign data to the Calculate service and, on success, writes the results into the shared
 * credit cache before opening the credit information screen. NavigateNext clears any earlier
 * proposal ID and starts CalculateCreditAsync. The base CallWebService then delivers the result to
 * CallWebServiceSucceed, which routes a CalculateOutputData to UpdateCreditInfo. Any other output
 * type, and any failure, goes back. Derived classes inherit the target properties that feed the
 * request.
 */
using DorroVan;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Language;
using MelraTia.App;
using MelraTia.Core.Input.ObsaBex;
using System.Threading.Tasks;
using MelraTia.Core.Services.CAPronto;
using System;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.ObsaBex
{
    public abstract class CapSimBaseParametersViewModel : CaProntoBaseViewModel
    {
        public string SetParametersTitle { get => LanguageService["Message_Label_cap_sim_title", "!Simulador!", TextResource.MESSAGE]; }
        public string SetParametersSubtitle { get => LanguageService["Message_Label_cap_sim_subtitle", "!EXEMPLO PRONTO!", TextResource.MESSAGE]; }
        public string SetParametersSubtitleInfo { get => LanguageService["Message_Label_cap_sim_info", "!Crédito ao consumo sem finalidade específica!", TextResource.MESSAGE]; }
        public string SetParametersButtonLabel { get => LanguageService["Controls_Button_cap_sim_confirm_label", "!CONFIRMAR!", TextResource.CONTROLS].ToUpper(); }
        public string SetParametersInformationTitle { get => LanguageService["Message_Label_cap_general_information", "!Informação!", TextResource.MESSAGE]; }
        public string SetParametersInformationDescription { get => LanguageService["Message_Label_cap_sim_info_desc", "!Se pretender alterar o montante pré-aprovado para um valor inferior, ajuste os botões dos cursores para o montante, prazo e prestação mensal pretendido. Pode digitar estes indicadores devendo para tal tocar no valor e inserir os dados pretendidos.!", TextResource.MESSAGE]; }
        public string SetParametersTotalAmount { get => LanguageService["Message_Label_cap_sim_total_amount", "!Montante!", TextResource.MESSAGE]; }
        public string SetParametersTotalAmountDescription { get => LanguageService["Message_Label_cap_general_euros", "Euros", TextResource.MESSAGE]; }
        public string SetParametersDuration { get => LanguageService["Message_Label_cap_sim_duration", "!Prazo!", TextResource.MESSAGE]; }
        public string SetParametersDurationDescription { get => LanguageService["Message_Label_cap_general_months", "!Meses!", TextResource.MESSAGE]; }
        public string SetParametersMonthly { get => LanguageService["Message_Label_cap_sim_monthly", "!Prestação!", TextResource.MESSAGE]; }
        public string SetParametersMonthlyDescription { get => LanguageService["Message_Label_cap_general_eurosmonths", "!Euros/Mês!", TextResource.MESSAGE]; }


        /// <summary>
        /// These values feed both the request and the cache. TargetMonthSpan is truncated to int,
        /// so 36.9 becomes 36 in both places.
        /// </summary>
        public float TargetAmount { get; set; }
        public float TargetMonthSpan { get; set; }
        public float IncrementAmount { get; set; }

        public async void NavigateNext()
        {
            // Clearing IdProposal first means no proposal ID from an earlier run stays in the
            // cache next to the new simulation.
            EvreTor.Instance.CapCreditCache.IdProposal = null;
            await CalculateCreditAsync();
        }

        public async Task CalculateCreditAsync()
        {
            await CallWebService(async () =>
            {
                // Apart from amount and term, every input comes from the shared CapInput set
                // earlier in the flow. CampaignPlafond is read with .Value and cast to double, and
                // the birth date comes from the associated account.
                CalculateInputData calculateInputData = new CalculateInputData
                {
                    Ammount = TargetAmount,
                    Term = (int)TargetMonthSpan,
                    IdGoal = EvreTor.Instance.CapInput.IdGoal,
                    IdRate = EvreTor.Instance.CapInput.IdRate,
                    ProponentNumber = EvreTor.Instance.CapInput.ProponentNumber,
                    CampaignPlafond = (double)EvreTor.Instance.CapInput.CampaignPlafond.Value,
                    Birthday = AccountsManager.AccountAssociatedData.DataNascimento,
                    CreditFamily = EvreTor.Instance.CapInput.CreditFamily,
                    ExternalChannelId = EvreTor.Instance.CapInput.ChannelID
                };
                ServiceCalled = nameof(Calculate);
                return await ServiceManager.Current.Invoke<Calculate>(calculateInputData);
            });
        }

        void UpdateCreditInfo(CalculateOutputData data)
        {
            // A null result leaves the cache untouched and keeps the user on this screen.
            if (data != null)
            {
                // Amount and term come from this screen's own values, the rest from the response.
                // For example, TargetAmount 5000 and TargetMonthSpan 48 store Total 5000 and Term
                // 48.
                EvreTor.Instance.CapCreditCache.Total = (decimal)TargetAmount;
                EvreTor.Instance.CapCreditCache.Term = (int)TargetMonthSpan;
                EvreTor.Instance.CapCreditCache.TotalCreditCost = data.TotalCostCredit;
                EvreTor.Instance.CapCreditCache.ProcessingFees = data.ProcessingFees;
                EvreTor.Instance.CapCreditCache.OpeningCommissions = data.OpeningComissions;
                EvreTor.Instance.CapCreditCache.TaxIS = data.TaxIS;
                EvreTor.Instance.CapCreditCache.InstallmentTotal = data.InstallmentMonth;
                EvreTor.Instance.CapCreditCache.RateType = data.RateType;
                EvreTor.Instance.CapCreditCache.Rate = data.Rate;
                EvreTor.Instance.CapCreditCache.Taeg = data.Taeg;
                EvreTor.Instance.CapCreditCache.InsuranceFees = data.Insurance;
                EvreTor.Instance.CapCreditCache.IdSimulation = data.IdCalculation;
                // Navigation happens only after every cache field is written, so the next screen
                // reads the new simulation.
                NavigationService.GoToCapCreditInfo();
                MelraTia.Core.Utils.AnalyticsHelper.NavigateToScreen(AnalyticsEvents.CapSimParametersNav, AnalyticsEvents.CapCreditInformationNav);
            }
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case CalculateOutputData calculateOutputData:
                    UpdateCreditInfo(calculateOutputData);
                    break;
                default:
                    NavigationService.GoBack();
                    break;
            }
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);
            NavigationService.GoBack();
        }

        public override void ShowHelp()
        {
            // No popup is shown when the description is null or empty.
            if (string.IsNullOrEmpty(SetParametersInformationDescription)) return;

            NavigationService.ShowCapLiquidatePopup(SetParametersInformationTitle, SetParametersInformationDescription, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), true);
        }

        /// <summary>
        /// Format a number to a string by the invariant culture
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <returns></returns>
        public override string FormatFloatToText(double value)
        {
            // "F" with the invariant culture gives two decimals with a dot and no group separator,
            // whatever the device culture. For example, 1234.5 becomes 1234.50.
            return value.ToString("F", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
