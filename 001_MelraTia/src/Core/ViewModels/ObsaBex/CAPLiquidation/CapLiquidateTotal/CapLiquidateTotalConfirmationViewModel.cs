/*
 * Drives the confirmation step of a total early repayment. On load it reads the authorized balance
 * of the associated account and decides whether that balance exceeds the debt, then sets the
 * button and information texts from the result. It also requests a repayment simulation whose
 * answer fills the info list. Confirming either sends the total liquidation with the commission
 * figures or, when funds fall short, sends the user to the partial repayment flow. Both service
 * answers arrive through CallWebServiceSucceed, which tells them apart by output type.
 */
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Language;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.ObsaBex.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation.CapLiquidateTotal
{
    public class CapLiquidateTotalConfirmationViewModel : CapBaseConfirmationViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CapLiquidationTotalConfirmationNav;

        public override string SubtitleBold => LanguageService["Message_Label_cap_repayment_total", "!TOTAL!", TextResource.MESSAGE].ToUpper();

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capliquidatetotalconfirmation");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Because this is async void, the method returns to its caller at the first await, and the
        /// rest runs when the balance and simulation calls complete.
        /// </summary>
        public override async void ViewDidLoad()
        {
            LiquidationType = LiquidationType.Total;

            var balance = await BalanceManager.GetBalanceForAccount(EvreTor.Instance.SelectedCapCredit.NrContaAssociada);
            // A missing balance counts as zero, so HasEnoughBalance ends up false and the partial
            // option is offered.
            var availableBalance = balance?.authorizedBalance ?? 0;

            // The comparison is strictly greater: a balance of 500 against a debt of 500 is not
            // enough, and the button switches to partial repayment.
            HasEnoughBalance = availableBalance > EvreTor.Instance.SelectedCapCredit.MontanteDivida;
            ButtonText = HasEnoughBalance
                             ? LanguageService["Controls_Button_cap_credithire_confirm", "!Confirmar!", TextResource.CONTROLS].ToUpper()
                             : LanguageService["Controls_Button_cap_repayment_partial_repay", "!reembolso parcial!", TextResource.CONTROLS].ToUpper();
            InformationText = HasEnoughBalance
                                  ? LanguageService["Message_Label_cap_repayment_require_funds_info", "!Para que o seu pedido de reembolso seja efectuado com sucesso necessita que a sua conta DO esteja devidamente provisionada com o montante total.!", TextResource.MESSAGE]
                                  : LanguageService["Message_Label_cap_repayment_opt_partial_info", "!Se pretender pode optar por efectuar um reembolso parcial.!", TextResource.MESSAGE];

            var inputData = new SimulacaoTrnCreditoInputData
            {
                NrConta = EvreTor.Instance.SelectedCapCreditAccountNumber,
                Opcao = "1",
                DataOperacao = System.DateTime.Now,
                Montante = EvreTor.Instance.CapReimburseAmount
            };
            // ServiceCalled is set to name the request just before it is sent.
            ServiceCalled = nameof(SimulacaoTrnCredito);

            await CallWebService(async () => await ServiceManager.Current.Invoke<SimulacaoTrnCredito>(inputData));

            // The base ViewDidLoad runs only after both awaited calls have finished, unlike the
            // completion screens, which call it first.
            base.ViewDidLoad();
        }

        public override async Task ConfirmAsync()
        {
            // This reads the flag set in ViewDidLoad; if confirmation happens before the balance
            // check finishes, the flag still holds whatever value it had before.
            if (HasEnoughBalance)
            {
                // The total commission is the commission plus the tax on it, for example 10.00 +
                // 0.40 = 10.40. All three values go out formatted as amount strings.
                var totalCommission = _comission + _taxOnComission;
                await CallLiquidationWebservice(new LiquidacaoAntecipadaEmprestimoInputData
                {
                    SubscriptionId = EvreTor.Instance.CurrentSubscription,
                    Montante = TotalAmount,
                    NrContaEmprestimo = EvreTor.Instance.SelectedCapCredit.NrConta,
                    NrContaDOAssociada = EvreTor.Instance.SelectedCapCredit.NrContaAssociada,
                    LiquidacaoTotal = true,
                    Comissao = VMFormatter.ToAmountFormat(_comission),
                    ImpostoSeloComissao = VMFormatter.ToAmountFormat(_taxOnComission),
                    TotalComissao = VMFormatter.ToAmountFormat(totalCommission)
                });
            }
            else
            {
                NavigationService.GoToCapLiquidatePartial();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapLiquidationTotalNav, AnalyticsEvents.CapLiquidationPartialNav);
            }
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case SucessData _: // Liquidation succeed
                    // The associated account's cached balance is dropped so it reloads with the repayment.
                    BalanceManager.RemoveEntryForAccount(EvreTor.Instance.SelectedCapCredit.NrContaAssociada);
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapLiquidationTotalNav, AnalyticsEvents.CapLiquidationTotalCompleteNav);
                    EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CapLiquidationPartialCompleted);
                    NavigationService.GoToCapLiquidateTotalComplete();
                    break;
                // A simulation result refreshes the info list and then raises change notifications
                // for every property.
                case SimulacaoTrnCreditoOutputData creditOutputData: // Get simulation data
                    UpdateInfoList(creditOutputData);
                    RaiseAllPropertiesChanged();
                    break;
                default: base.CallWebServiceSucceed(output); break; // Rest of situations
            }
        }
    }
}
