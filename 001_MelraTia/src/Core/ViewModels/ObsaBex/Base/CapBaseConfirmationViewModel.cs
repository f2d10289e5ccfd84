/*
 * Provides the shared flow for confirming an early repayment of the selected credit contract.
 * ViewDidLoad fills the title and associated account from EvreTor.Instance.SelectedCapCredit,
 * which must already be set. CallLiquidationWebservice stores its input and sends it through
 * CallWebService. Each result comes back to CallWebServiceSucceed, which sends a challenge result
 * to the challenge screen and everything else to the base handler. The challenge screen gets the
 * parameterless CallTransactionWebService, which resends the stored input with the challenge
 * answer, and CallWebServiceSucceed to handle what that resend returns; subclasses supply
 * ConfirmAsync, SubtitleBold and InformationBottom and set HasEnoughBalance.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Language;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex.Base
{
    public abstract class CapBaseConfirmationViewModel : CapBaseSimulationViewModel
    {
        public string ButtonText;
        public string InformationText;

        /// <summary>
        /// Set by subclasses; it chooses which help text ShowHelp shows.
        /// </summary>
        public bool HasEnoughBalance;

        /// <summary>
        /// Kept so the challenge flow can resend the same liquidation request through the
        /// parameterless CallTransactionWebService overload.
        /// </summary>
        private LiquidacaoAntecipadaEmprestimoInputData _liquidacaoAntecipadaEmprestimoInputData;

        public string SubtitleStart => LanguageService["Message_Label_cap_repayment_early_title1", "!Reembolso antecipado!", TextResource.MESSAGE].ToUpper();

        public virtual string SubtitleBold { get; }

        public string SubtitleEnd => LanguageService["Message_Label_cap_repayment_early_title2", "!DE contrato CA CRÉDITO pronto!", TextResource.MESSAGE].ToUpper();

        public string AssociatedDOAccountText => LanguageService["Message_Label_cap_assoc_account_account", "!Conta DO associada!", TextResource.MESSAGE];

        public string AssociatedDOAccount { get; set; }

        public string GoBackToContractsText => LanguageService["Controls_Button_cap_repayment_cancel_cap", "!Cancelar e voltar ao CA Crédito Pronto!", TextResource.CONTROLS];

        public string ErrorText => LanguageService["Message_Label_cap_no_funds", "!O saldo da sua conta DO é insuficiente para realizar a operação.!", TextResource.MESSAGE];

        public virtual string InformationBottom { get; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // credit is used without a null check, so a contract must be selected before this
            // screen loads.
            var credit = EvreTor.Instance.SelectedCapCredit;

            Title = LanguageService["Message_Label_cap_contract", "!Contrato!", TextResource.MESSAGE] + " " + credit.NrConta;
            AssociatedDOAccount = credit.NrContaAssociada;
            RaiseAllPropertiesChanged();
        }

        public void GoBackToContracts()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsEvents.CapLiquidationTotalConfirmationNav);
            NavigationService.GoBackToCredits();
        }

        public override void ShowHelp()
        {
            // With enough balance, the help says where the repaid capital, commissions and taxes
            // appear; otherwise it points to the contract list.
            var message = HasEnoughBalance ?
                              LanguageService["Message_Label_cap_repayment_info_description",
                                              "!Após a concretização da operação, o valor do capital reembolsado, bem como os valores de comissões e impostos são disponibilizados na consulta de movimentos.!",
                                              TextResource.MESSAGE]
                              : LanguageService["Message_Label_cap_repayment_info_description_no_funds",
                                                "!Para consultar os seus contratos CA Crédito, seleccione a opção \"CA Crédito Pronto - Crédito pessoal\" disponível no menu inicial.!",
                                                TextResource.MESSAGE];
            var title = LanguageService["Message_Label_cap_general_information", "!Informação!", TextResource.MESSAGE];

            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapLiquidationTotalNav, AnalyticsEvents.CapRevokeHelpNav);

            NavigationService.ShowCapLiquidatePopup(title, message, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), true);
        }

        public async Task<OutputData> CallTransactionWebService(LiquidacaoAntecipadaEmprestimoInputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<LiquidacaoAntecipadaEmprestimo>(input, challengeData);
        }

        /// <summary>
        /// Handed to the challenge screen as its retry call; it relies on CallLiquidationWebservice
        /// having stored the input first.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null)
        {
            return await CallTransactionWebService(_liquidacaoAntecipadaEmprestimoInputData, challengeData);
        }

        public void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            // The output is cast with as, so a non-challenge result would pass null; this method
            // is only reached from the ChallengePositionsData case below.
            NavigationService.GoToCapChallenge(output as ChallengePositionsData, CallTransactionWebService, ChallengeBackAction, CallWebServiceSucceed, true);
        }

        public void ChallengeBackAction()
        {
            NavigationService.GoBack();
        }

        protected async Task CallLiquidationWebservice(LiquidacaoAntecipadaEmprestimoInputData input)
        {
            // Stored before the call because a challenge result can come back from it and trigger
            // a resend of this same input.
            _liquidacaoAntecipadaEmprestimoInputData = input;
            try
            {
                ServiceCalled = "LiquidacaoAntecipadaEmprestimo";
                await CallWebService(async () => await CallTransactionWebService(input));
            }
            catch (Exception)
            {
            }
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                // Challenge results bypass the base handler so that the user answers the challenge
                // and the request is resent.
                case ChallengePositionsData challengeData:
                    CallWebServiceSucceedWithChallenge(output);
                    break;

                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }
        public override void CallWebServiceFailed(ErrorData error)
        {
            // The base handling runs first, and a technical failure also leaves this screen.
            base.CallWebServiceFailed(error);
            switch (error.Type)
            {
                case ErrorType.TechniqueFailure:
                    NavigationService.GoBack();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Each repayment kind implements this to either send its request or leave the screen.
        /// </summary>
        public abstract Task ConfirmAsync();
    }
}
