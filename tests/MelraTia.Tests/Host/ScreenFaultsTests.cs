using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Droid.Activities;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Host;
using Xunit;
using static MelraTia.Tests.Host.DailyScreensTests;
using static MelraTia.Tests.Host.ProductScreensTests;

namespace MelraTia.Tests.Host
{
    // Jobs that a fault on their screens stopped (issue 16), walked after logging in, server in-process.
    [Collection("Phone")]
    public class ScreenFaultsTests
    {
        const string Account = "40000000101";

        [Fact]
        public void Selector_TheChoiceReachesTheFormBeforeTheSelectionScreenGoesBack()
        {
            LoggedIn(state =>
            {
                TapOn("Movimentar");
                TapOn("Segurança Social");
                var form = ((SocialSecurityPaymentActivity)Phone.CurrentActivity).ViewModel;
                Tap(Phone.Views().Where(v => Phone.IdName(v) == "textview_selected_option").ElementAt(1));
                Phone.Tap(WithText("Mensal (mês completo)"));
                Assert.Equal("Mensal (mês completo)", form.RateOfPayListEntryMultiSelectionSelector.SelectedItem?.Description);
            });
        }

        [Fact]
        public void NationalTransfers_AFrequentFillsTheName_TheSecondOfTheSessionIsSentToo()
        {
            LoggedIn(state =>
            {
                var before = state.Account(Account).Balance;
                for (var i = 0; i < 2; i++)
                {
                    Tap(Find("dashboard_national_transfers"));
                    Tap(Find("listCellButtonLeft"));
                    Tap(WithText("Joana Lima"));
                    Assert.Equal("Joana Lima", Field(1).Text);
                    TypeKeys(Field(2), "1000");
                    Tap(Find("fragment_form_button_confirm"));
                    Pay(state, "call_button", "go_to_dashboard_transaction_success_button");
                    Tap(Find("go_to_dashboard_transaction_success_button"));
                }
                Assert.True(state.Account(Account).Balance <= before - 20m);
            });
        }

        [Fact]
        public void Movements_AFilterThatFindsNothingIsDroppedOnLeaving()
        {
            LoggedIn(state =>
            {
                Tap(Find("dashboard_balance_and_movements"));
                Tap(Find("tvlastFifteenMovementsTopBarText"));
                for (var i = 0; i < 2; i++)
                {
                    Tap(Phone.Views().Where(v => Phone.IdName(v) == "listCellDatePicker").ElementAt(i));
                    ((DatePickerDialog)Phone.CurrentDialog).DatePicker.UpdateDate(2020, 0, 1 + i);
                    Phone.PressDialogButton(DialogButtonType.Positive);
                }
                Tap(Find("listCellButton"));
                Assert.NotNull(Find("tvMessage"));
                Phone.Back();
                Program.Settle();
                Tap(Find("dashboard_balance_and_movements"));
                Assert.NotNull(WithText("LEVANTAMENTO ATM"));
            });
        }

        [Fact]
        public void AccountOpening_TheConsentHoldsStartBack_ThePersonalDetailsStepPasses()
        {
            try
            {
                LoggedIn(state =>
                {
                    Navigate(n => n.GoToCmdOnboarding());
                    Tap(Find("cmd_onBoarding_skip"));
                    Assert.False(Find("cmd_onBoarding_continue").Enabled);
                    Tap(Find("fragment_cmd_ob_pager_page_3_authorization_data_iv"));
                    Assert.True(Find("cmd_onBoarding_continue").Enabled);

                    // the digital-ID sign-in, then the birthplace and civil status the pickers would have saved
                    Task.Run(async () =>
                    {
                        var processId = await Bank.MethodLayerTests.SignedInOpening();
                        Assert.True(await SaveOpeningBirthplaceService.Invoke(new SaveOpeningBirthplaceRequest { CountryId = "PT", CountryName = "Portugal", CountyName = "Lisboa", ProcessId = processId }));
                        Assert.True(await SaveOpeningCivilStatusService.Invoke(new SaveOpeningCivilStatusRequest { Status = "S", ProcessId = processId }));
                    }).GetAwaiter().GetResult();

                    Navigate(n => n.GoToCmdAccountCreation(-1));
                    Phone.Tap(Find("buttonContinue"));
                    Assert.True(Phone.RunUntil(() => ((CmdAccountCreationActivity)Phone.CurrentActivity)._currentPage == CmdAccountCreationProgress.AccessRequest));
                });
            }
            finally
            {
                // the account-opening clients keep the address of the first server they call for the whole process
                foreach (var client in new[] { typeof(BaseCmdACService), typeof(MelraTia.Core.HttpRequests.Services.AuthService) })
                    client.GetField("_service", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        [Fact]
        public void MyProject_ANewGoalIsCreated()
        {
            LoggedIn(state =>
            {
                Tap(Find("dashboard_my_project"));
                Tap(Find("continueButton"));
                Tap(Find("createObjective_button"));
                Type(Find("Mp_Portugal_Name_editText"), "Bicicleta");
                Tap(Find("Continue_button"));
                Tap(Find("rl_myprojectCategoryItem"));
                Tap(Find("Outstanding_contacts_Confirm_button"));
                Type(Find("my_project_set_params_amount"), "1000");
                Type(Find("my_project_set_params_goal"), "12");
                Tap(Find("my_project_monthly_switch"));
                Tap(Find("confirm_button"));
                Assert.Contains(state.SavingsProjects[0].Goals, g => g.Name == "Bicicleta");
            });
        }

        [Fact]
        public void CapCredit_ATypedAmountIsSimulatedAndHired_TheNewCreditIsLiquidatedInTotal()
        {
            LoggedIn(state =>
            {
                Tap(Find("bannerButton"));
                Type(Find("totalAmount"), "3000");
                Tap(Find("parentLayout"));
                Tap(Find("nextBtn"));
                Assert.Equal("3.000,00€", ((TextView)Find("textview_capronto_amount")).Text);
                Tap(Find("button_account_and_continue"));
                Tap(Find("AA_AccountButton"));
                foreach (var (document, check, next) in new[] { ("goToDocumentFIN", "CheckBox", "PreHire_HireButton"), ("goToDocLoanContract", "checkBox", "btnRequestConfirmation") })
                {
                    Tap(Find(document));
                    Tap(Find("data_viewer_accept_terms"));
                    Tap(Find(check));
                    Tap(Find(next));
                }
                AnswerCapChallenge(state.Subscription("10000001"));
                var loan = state.Accounts.Single(a => a.Kind == "CCO" && a.OpenedInApp);

                // the credits list's row opens the new credit's detail
                EvreTor.Instance.SelectedCapCreditAccountNumber = loan.AccountNumber;
                Navigate(n => n.GoToCapCreditDetail());
                Tap(Find("refundBtn"));
                Tap(Find("capronto_total_liquidation_linearlayout"));
                Tap(Find("capl_liquidate_partial_continue"));
                AnswerCapChallenge(state.Subscription("10000001"));
                Assert.Equal(0m, loan.Balance);
            });
        }

        /// <summary>Opens a screen that the steps before it would reach.</summary>
        static void Navigate(System.Action<MelraTia.Core.Application.BaseNavigationService> go)
        {
            Phone.CurrentActivity.RunOnUiThread(() => go((MelraTia.Core.Application.BaseNavigationService)EvreTor.Instance.NavigationService));
            Program.Settle();
        }

        static void AnswerCapChallenge(BankServer.Subscription subscription)
        {
            Assert.True(Phone.RunUntil(() => Phone.Find("capChallengeEditText1") != null), Phone.DescribeScreen());
            var cells = subscription.PendingChallenge;
            for (var i = 0; i < cells.Length; i++)
                Type(Find("capChallengeEditText" + (i + 1)), subscription.MatrixCard[cells[i]]);
        }
    }
}
