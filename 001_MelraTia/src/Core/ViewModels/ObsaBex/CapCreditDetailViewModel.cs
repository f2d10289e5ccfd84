/*
 * Loads and shows the details of one credit contract chosen on another screen, and offers refund
 * and revoke actions. Each ViewWillAppear requests the detail for the account number stored in
 * EvreTor.Instance.SelectedCapCreditAccountNumber. The detail response is stored on both the
 * singleton and this view model and turned into display fields. All bindings are refreshed after
 * any success output.
 */
using System;
using System.Collections.Generic;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Language;
using DorroVan;
using MelraTia.Core.Services.CAPronto;
using MelraTia.App;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.ObsaBex
{
    public class CapCreditDetailViewModel : CaProntoBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CapCreditDetailNav;

        /// <summary>
        /// This property returns the revoke text, and the next one returns the reimburse text, so
        /// bindings must follow the keys, not the property names.
        /// </summary>
        public string ReeimburseButtonText { get => LanguageService["Controls_Button_cap_credit_revoke", "!Revogação!", TextResource.CONTROLS].ToUpper(); }
        public string LiquidateButtonText { get => LanguageService["Controls_Button_cap_credit_reimburse", "!Reembolso!", TextResource.CONTROLS].ToUpper(); }
        public string MissingAmount { get => LanguageService["Message_Label_cap_missing_amount", "!Montante em dívida!", TextResource.MESSAGE]; }
        public CapCreditDetailViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Message_Label_cap_credit_detail_title", "!Detalhe do contrato!", TextResource.MESSAGE];

        }

        /// <summary>
        /// UpdateCreditData fills this field. It stays null until the detail call succeeds.
        /// </summary>
        public ConsultaContaDetalhe_CCO_PorAdesaoParticularOutputData SelectedCapCredit;
        public List<(string, string)> CreditInfoList;
        /// <summary>
        /// Computed in UpdateCreditData from the contract age and the outstanding debt.
        /// </summary>
        public bool ShouldBlockRecover;
        public string CreditId;
        public string CreditTypeName;

        /// <summary>
        /// The request runs on every appearance, not only on first load, so returning to this
        /// screen fetches the detail again.
        /// </summary>
        public override async void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capcreditdetail");

            base.ViewWillAppear();

            ConsultaContaDetalhe_CCO_PorAdesaoParticularInputData inputData = new ConsultaContaDetalhe_CCO_PorAdesaoParticularInputData
            {
                NrConta = EvreTor.Instance.SelectedCapCreditAccountNumber
            };

            ServiceCalled = nameof(ConsultaContaDetalhe_CCO_PorAdesaoParticular);

            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaContaDetalhe_CCO_PorAdesaoParticular>(inputData));
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ConsultaContaDetalhe_CCO_PorAdesaoParticularOutputData selectedCredit:
                    UpdateCreditData(selectedCredit);
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
            // Runs for any output type, so the view refreshes even when the base handled an
            // unexpected response.
            RaiseAllPropertiesChanged();
        }


        private void UpdateCreditData(ConsultaContaDetalhe_CCO_PorAdesaoParticularOutputData selectedCredit)
        {
            // Also stored on the singleton, where other screens can read the selected contract.
            EvreTor.Instance.SelectedCapCredit = selectedCredit;
            SelectedCapCredit = selectedCredit;
            CreditId = $"{LanguageService["Message_Label_cap_contract", "!Contrato!", TextResource.MESSAGE]} {selectedCredit?.NrConta}";
            // True when the contract opened more than 14 days ago, or when the outstanding debt
            // differs from the loan limit. For example, a contract opened 10 days ago with limit
            // 5000 and debt 5000 gives false. Opening 20 days ago, or a debt of 4800, gives true.
            ShouldBlockRecover = DateTime.Now.AddDays(-14) > selectedCredit.DataConstituicao || selectedCredit.LimiteEmprestimo != selectedCredit.MontanteDivida;
            CreditTypeName = MelraTia.Core.Utils.CreditUtils.GetCreditProductName(selectedCredit.Produto);
            // The rate has three decimals in the screen culture, so 6.5 becomes 6.500% (with the
            // culture's decimal separator).
            string rate = selectedCredit.TaxaJuro.ToString("N3", Culture) + "%";
            // Dates are shown as day/month/year. The periodicity is a fixed monthly label, not a
            // value read from the response.
            CreditInfoList = new List<(string, string)>
            {
             ( LanguageService["Message_Label_cap_assoc_account_account", "!Conta DO Associada!", TextResource.MESSAGE], selectedCredit.NrContaAssociada ),
             (LanguageService["Message_Label_cap_credit_detail_loan_amount", "!Montante!", TextResource.MESSAGE], selectedCredit.LimiteEmprestimo.ToAmountFormat()),
             (LanguageService["Message_Label_cap_credit_detail_open_date", "!Data de abertura!", TextResource.MESSAGE], selectedCredit.DataConstituicao.ToString("dd/MM/yyyy")),
             (LanguageService["Message_Label_cap_credit_detail_due_date", "!Data de vencimento!", TextResource.MESSAGE], selectedCredit.DataVencimento.ToString("dd/MM/yyyy")),
             (LanguageService["Message_Label_cap_credit_detail_term", "!Prazo!", TextResource.MESSAGE], selectedCredit.Prazo.GetNumbers() + " " + LanguageService["Message_Label_cap_prehire_months", "!meses!", TextResource.MESSAGE]),
             (LanguageService["Message_Label_cap_credit_detail_periodicity", "!Periodicidade!", TextResource.MESSAGE], LanguageService["Message_Label_cap_credit_detail_monthly", "!Mensal!", TextResource.MESSAGE]),
             (LanguageService["Message_Label_cap_credit_detail_rate", "!Taxa de juro!", TextResource.MESSAGE], rate)
            };

        }

        public void NavigateToCreditRefund()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapCreditDetailNav, AnalyticsEvents.CapLiquidationSelectionNav);
            NavigationService.GoToCapLiquidationSelection();
        }

        public void NavigateToCreditRevoke()
        {
            NavigationService.GoToCapRevokeCredit();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapCreditDetailNav, AnalyticsEvents.CapRevokeNav);
        }

    }

}
