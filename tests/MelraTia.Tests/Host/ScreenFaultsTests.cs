/*
 * Walks jobs on several screens after logging in, or from the start screen, with the bank server
 * running in the same process, and checks that each one reaches its end. The tests reuse the
 * tapping, typing, challenge and error-stream helpers of DailyScreensTests and
 * ProductScreensTests, and compare the results with the server state or with the dashboard's
 * balance. Tests run with logIn: false drive the account opening from the start screen, or call
 * the component binder and the application's alerts directly. The account-opening test clears
 * static service fields in finally, because those clients keep the address of the first server
 * they call.
 */
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Android.App;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using DorroVan;
using MelraTia.App;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Droid.Activities;
using MelraTia.Droid.Utils;
using MelraTia.Host;
using Xunit;
using static MelraTia.Tests.Host.DailyScreensTests;
using static MelraTia.Tests.Host.ProductScreensTests;

namespace MelraTia.Tests.Host
{
    // Jobs that a fault on their screens stopped, walked after logging in, server in-process.
    [Collection("Phone")]
    public class ScreenFaultsTests
    {
        /// <summary>
        /// The current account whose server balance the transfers, top-ups and dashboard checks
        /// read.
        /// </summary>
        const string Account = "40000000101";

        [Fact]
        public void Selector_TheChoiceReachesTheFormBeforeTheSelectionScreenGoesBack()
        {
            // Opens the Social Security form, picks the rate of pay in its second selector, and
            // checks that the view model already holds the choice right after the tap.
            LoggedIn(state =>
            {
                TapOn("Movimentar");
                TapOn("Segurança Social");
                var form = ((SocialSecurityPaymentActivity)Phone.CurrentActivity).ViewModel;
                Tap(Phone.Views().Where(v => Phone.IdName(v) == "textview_selected_option").ElementAt(1));
                Phone.Tap(WithText("Mensal (mês completo)"));
                // The null-conditional yields null when nothing is selected, so the Equal fails
                // instead of throwing.
                Assert.Equal("Mensal (mês completo)", form.RateOfPayListEntryMultiSelectionSelector.SelectedItem?.Description);
            });
        }

        [Fact]
        public void NationalTransfers_AFrequentFillsTheName_TheSecondOfTheSessionIsSentToo()
        {
            // Sends two transfers in one session to the frequent beneficiary chosen from the list,
            // with the amount typed key by key as 1000. The balance must end at least 20 lower,
            // which needs both transfers to reach the server.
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
            // Consults a past two-day range that finds nothing, leaves the screen, and opens the
            // movements again. They must list the seeded movements instead of the empty result.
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
                // The button text is checked before the tap, so the tap below runs the consult.
                Assert.Equal("Consultar", ((Button)Find("listCellButton")).Text);
                Tap(Find("listCellButton"));
                Assert.NotNull(Find("tvMessage"));
                Phone.Back();
                Program.Settle();
                Tap(Find("dashboard_balance_and_movements"));
                // The seeded movement's description shows again only if the empty filter was
                // dropped on leaving.
                Assert.NotNull(WithText("LEVANTAMENTO ATM"));
            });
        }

        [Fact]
        public void AccountOpening_FromTheStartScreen_TheConsentHoldsStartBack_AWrongDigitalIdPinIsRefused_AWrongSmsCodeIsAlertedOnItsScreen_EveryStepOpensTheAccount_ItsCustomerLogsIn()
        {
            // The finally block runs whether the walk passes or fails, so the static clients never
            // carry this test's server address into the next test.
            try
            {
                // Starts with logIn: false and walks the whole account opening: consent, the
                // digital ID with a wrong and then a right PIN, the e-mail code, personal data,
                // job, branch, card PIN, password, documents and SMS code. It then registers and
                // logs in as the new customer.
                LoggedIn(state =>
                {
                    Tap(Find("cmdaberconta"));
                    Tap(Find("cmd_onBoarding_skip"));
                    // Continue must stay disabled until the authorisation on the third onboarding
                    // page is tapped.
                    Assert.False(Find("cmd_onBoarding_continue").Enabled);
                    Tap(Find("fragment_cmd_ob_pager_page_3_authorization_data_iv"));
                    Tap(Find("cmd_onBoarding_continue"));
                    // The first PIN must be refused with the app's message, leaving the Autorizar
                    // screen in place for the second PIN, which is accepted.
                    foreach (var pin in new[] { "9999", "1234" })
                    {
                        Assert.NotNull(WithText("Autorizar"));
                        Type(Phone.Views().OfType<EditText>().Single(v => v.Hint == "nif"), "245678905");
                        Type(Phone.Views().OfType<EditText>().Single(v => v.Hint == "pin"), pin);
                        Tap(WithText("Autorizar"));
                        if (pin == "9999")
                            Assert.NotNull(WithText("O NIF ou o PIN não estão corretos."));
                    }
                    // Single fails unless the accepted authorisation created exactly one opening
                    // process. Its codes answer the e-mail and SMS steps below.
                    var process = state.OpeningProcesses.Values.Single();
                    Tap(Find("buttonContinue"));
                    Type(Find("code_fragment_etPassword"), process.EmailCode);
                    Tap(Find("buttonContinue"));
                    Tap(Find("cmd_continue"));

                    foreach (var (picker, choice) in new[] { ("cmdAccountCreationSelectnaturalness", "PORTUGAL"), ("cmdAccountCreationSelectCouncils", "Lisboa"), ("cmdUserSelectCivilState", "Solteiro") })
                    {
                        Tap(Find(picker));
                        Tap(WithText(choice));
                    }
                    Assert.Equal("Solteiro", ((TextView)Find("cmdUserSelectCivilState")).Text);
                    Tap(Find("buttonContinue"));
                    Tap(Find("cmdAccountCreationSelectJob"));
                    Tap(WithText("Trabalhador por conta de outrem"));
                    Tap(Find("buttonContinue"));
                    Tap(Find("associateAgencyTv"));
                    Tap(WithText("Porto Aliados"));
                    Assert.Equal("Porto Aliados", ((TextView)Find("agencyNameTv")).Text);
                    Tap(Find("btn"));
                    Type(Find("set_Pin_Main_et"), "2468");
                    Tap(Find("btn"));
                    TypeKeys(Find("edConfirmPIN"), "2468");
                    Tap(Find("btNext"));
                    var password = (EditText)Find("cmdAcLoginInput_container_text");
                    // A thirteen-character password submitted with the keyboard's Done must leave
                    // the flow on its SetPassword page. The twelve-character one typed next moves
                    // the flow on.
                    Type(password, "1357924680241");
                    password.OnEditorAction(global::Android.Views.InputMethods.ImeAction.Done);
                    Program.Settle();
                    Assert.Equal(MelraTia.Droid.Activities.Cmd.CmdAccountCreationProgress.SetPassword, ((MelraTia.Droid.Activities.Cmd.CmdAccountCreationActivity)Phone.CurrentActivity)._currentPage);
                    Type(Find("cmdAcLoginInput_container_text"), "135792468024");
                    Tap(Find("cmdAcLoginInput_button_continue"));
                    Type(Find("cmdAcTextInput_container_text"), "135792468024");
                    Tap(Find("cmdAcTextInput_button_continue"));
                    foreach (var document in new[] { "FIN", "FID", "INFO", "CG", "GDPR", "RS" })
                    {
                        Tap(Find("tvDocument" + document));
                        Tap(Find("data_viewer_accept_terms"));
                    }
                    Tap(Find("imvCheckBoxAgreement"));
                    Tap(Find("btContinue"));
                    Tap(Find("cmdAcLoginInput_button_continue"));
                    // Whichever of 100000 and 100001 differs from the real code is typed, so this
                    // first attempt never matches.
                    Type(Find("cmd_ac_sms_main_password"), process.MobileCode == "100000" ? "100001" : "100000");
                    Tap(Find("CmdacsmsButtonNext"));
                    // The wrong code raises an alert. Negative closes it, and the SMS screen must
                    // still be current so the right code can be typed.
                    Assert.Contains("Código Inválido", Assert.IsType<AlertDialog>(Phone.CurrentDialog).Message);
                    Phone.PressDialogButton(DialogButtonType.Negative);
                    Assert.IsType<MelraTia.Droid.Activities.Cmd.CmdACSMSActivity>(Phone.CurrentActivity);
                    Type(Find("cmd_ac_sms_main_password"), process.MobileCode);
                    Tap(Find("CmdacsmsButtonNext"));

                    Assert.Equal(process.SubscriptionId, ((TextView)Find("acession_number")).Text);
                    // The screen writes the IBAN with spaces, which are removed before comparing
                    // it with the server's value.
                    Assert.Equal(state.Account(process.AccountNumber).Iban, ((TextView)Find("iban_number")).Text.Replace(" ", ""));
                    Assert.Equal("0202", state.Account(process.AccountNumber).BranchCode);

                    Tap(Find("ca_button"));
                    RegisterAndLogIn(state.Subscription(process.SubscriptionId));
                    Tap(Find("btnAccept")); // the new customer's deposit invitation, over the dashboard
                    Assert.Equal(process.AccountNumber, ((TextView)Find("account_number")).Text);
                }, logIn: false);
            }
            finally
            {
                // the account-opening clients keep the address of the first server they call for the whole process (as on a phone): the next test's server is another
                foreach (var client in new[] { typeof(BaseCmdACService), typeof(MelraTia.Core.HttpRequests.Services.AuthService) })
                    client.GetField("_service", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        [Fact]
        public void MyProject_ANewGoalIsCreatedWithAMonthlyDeliveryDay()
        {
            // Creates a goal named Bicicleta with 1000, 12 and a monthly 50, picks day 15 in the
            // calendar, and checks that the server stored IncrementDay 15 in the goal's settings.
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
                Type(Find("my_project_set_params_monthly"), "50");
                Tap(Find("ic_my_project_calendar"));
                Tap(WithText("15"));
                // The calendar dialog is waited on until it has closed, so the confirm tap lands
                // on the form and not on the dialog.
                Assert.True(Phone.RunUntil(() => Phone.CurrentDialog == null));
                Tap(Find("confirm_button"));
                Assert.Equal(15, (int)state.SavingsProjects[0].Goals.Single(g => g.Name == "Bicicleta").Settings["IncrementDay"]);
            });
        }

        [Fact]
        public void CapCredit_ATypedAmountIsSimulatedAndHired_RepaidInPartThenInTotal_TheDashboardShowsEachBalance_BackFromTheListReachesIt_ARevokeEndsOnItsSuccessTexts()
        {
            // Hires a credit of 3000, repays 500 and then the rest, hires again, and revokes the
            // open credit. After each step the dashboard balance must match the server's balance
            // for Account.
            LoggedIn(state =>
            {
                // A local function, because the hire is walked twice over the same state. Each
                // document's button is tapped once before its box is checked and once after.
                void HireAndListTheCredits()
                {
                    Tap(Find("bannerButton"));
                    // An amount written with its thousands separator keeps its value when the field is left.
                    Type(Find("totalAmount"), "3.000");
                    Tap(Find("parentLayout"));
                    // pt-PT uses the dot for thousands and the comma for decimals, so "3.000" must
                    // stay three thousand and show as 3.000,00.
                    Assert.Equal("3.000,00", ((TextView)Find("totalAmount")).Text);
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
                        Tap(Find(next)); // the document read but its box not checked: the button does nothing
                        Tap(Find(check));
                        Tap(Find(next));
                    }
                    AnswerCapChallenge(state.Subscription("10000001"));
                    Tap(Find("completeButton"));
                }
                HireAndListTheCredits();
                // After the first hire, exactly one CCO account opened in the app exists. Single
                // fails otherwise.
                var loan = state.Accounts.Single(a => a.Kind == "CCO" && a.OpenedInApp);
                Tap(Find("generic_back_iv")); // the toolbar's back from the list over the hire's completion
                DashboardShowsTheBalance(state);

                Tap(Find("bannerButton"));
                Tap(WithText(loan.AccountNumber));
                Tap(Find("refundBtn"));
                Tap(Find("capronto_partial_liquidation_linearlayout"));
                Type(Find("capl_liquidate_partial_amount"), "500");
                Tap(Find("capl_liquidate_partial_continue"));
                Tap(Find("capl_liquidate_partial_continue"));
                AnswerCapChallenge(state.Subscription("10000001"));
                // One tap goes back to the contract once.
                Assert.Single(Regex.Matches(ErrorsDuring(() => Tap(Find("button_account_and_continue"))), "Liquidacao Parcial Completa, Ecra Destino"));
                for (var i = 0; i < 2; i++) { Phone.Back(); Program.Settle(); } // the contract, then the credits list
                DashboardShowsTheBalance(state);

                Tap(Find("bannerButton"));
                Tap(WithText(loan.AccountNumber));
                Tap(Find("refundBtnSingle"));
                Tap(Find("capronto_total_liquidation_linearlayout"));
                Tap(Find("capl_liquidate_partial_continue"));
                AnswerCapChallenge(state.Subscription("10000001"));
                // The total repayment must leave the loan's server balance at zero.
                Assert.Equal(0m, loan.Balance);
                Tap(Find("button_account_and_continue"));
                DashboardShowsTheBalance(state);

                HireAndListTheCredits();
                Phone.Back(); // the back key from the list over the second hire's completion
                Program.Settle();
                DashboardShowsTheBalance(state);

                // A revoke that the balance covers ends on the success texts and the dashboard shows the debit.
                Tap(Find("bannerButton"));
                // The revoke picks the in-app CCO account that is not Closed, which tells it apart
                // from the loan repaid earlier.
                Tap(WithText(state.Accounts.Single(a => a.Kind == "CCO" && a.OpenedInApp && !a.Closed).AccountNumber));
                Tap(Find("revokeBtn"));
                Tap(Find("button_account_and_continue"));
                AnswerCapChallenge(state.Subscription("10000001"));
                Assert.True(Phone.RunUntil(() => Phone.Find("state_home_button") != null), Phone.DescribeScreen());
                Assert.DoesNotContain("agência", Phone.DescribeScreen());
                Tap(Find("state_home_button"));
                DashboardShowsTheBalance(state);
            });
        }

        [Fact]
        public void EmptyForms_TheCaAccountsTransferThePhoneTopUpAndSocialSecurity_ShowTheAppsMessage_ReportNoError()
        {
            // Confirms each of three forms without filling them in. Each must show the app's own
            // validation alert, and the captured error stream must hold no "[error]".
            LoggedIn(state =>
            {
                foreach (var (form, message) in new[] { ("Entre contas CA", "Indique um montante válido."), ("Pagamento de comunicações", "Selecção de Serviço obrigatória"), ("Segurança Social", "Indique o número de Segurança Social.") })
                {
                    TapOn("Movimentar");
                    TapOn(form);
                    var errors = ErrorsDuring(() => Tap(Find("fragment_form_button_confirm")));
                    Assert.Contains(message, Assert.IsType<AlertDialog>(Phone.CurrentDialog).Message);
                    Assert.DoesNotContain("[error]", errors);
                    // Negative closes the alert, Back leaves the form, and Settle lets the menu
                    // come back before the next form is opened.
                    Phone.PressDialogButton(DialogButtonType.Negative);
                    Phone.Back();
                    Program.Settle();
                }
            });
        }

        [Fact]
        public void PhoneTopUp_AfterANetpacReference_TheSapoAdslFormShowsOneAmountSelector()
        {
            // Enters a Netpac reference, then switches the same form to Sapo ADSL with another
            // reference. Exactly one amount label may remain on the form.
            LoggedIn(state =>
            {
                TapOn("Movimentar");
                TapOn("Pagamento de comunicações");
                foreach (var (service, reference) in new[] { ("Netpac", "123456789"), ("Sapo ADSL", "223456789") })
                {
                    Tap(Phone.Views().First(v => Phone.IdName(v) == "textview_selected_option"));
                    Tap(WithText(service));
                    Type(Field(0), reference);
                }
                Assert.Single(Phone.Views().OfType<TextView>(), v => Phone.IdName(v) == "textview_label" && v.Text.Contains("Montante"));
            });
        }

        [Fact]
        public void PhoneTopUp_MeoListsItsProducts_APhoneIsToppedUp()
        {
            // Tops up a phone through MEO's product list with the amount typed key by key as 1000,
            // and expects the account to fall by exactly 10.
            LoggedIn(state =>
            {
                var before = state.Account(Account).Balance;
                TapOn("Movimentar");
                TapOn("Pagamento de comunicações");
                Tap(Find("textview_selected_option"));
                Tap(WithText("MEO"));
                // The second selector appears after MEO is chosen and lists its products.
                Tap(Phone.Views().Where(v => Phone.IdName(v) == "textview_selected_option").ElementAt(1));
                Tap(WithText("Carregamento de telemóvel"));
                Type(Field(0), "912345678");
                TypeKeys(Field(1), "1000");
                Tap(Find("fragment_form_button_confirm"));
                Pay(state, "call_button", "go_to_dashboard_transaction_success_button");
                Assert.Equal(before - 10m, state.Account(Account).Balance);
            });
        }

        [Fact]
        public void OnlinePurchases_TheAmountsCarryTheEuroSign()
        {
            LoggedIn(state =>
            {
                TapOn("Compra Online");
                // The purchases load asynchronously, so the test waits for the first amount row
                // before reading all of them in order.
                Assert.True(Phone.RunUntil(() => Phone.Find("rowValmelixOperAmountTV") != null), Phone.DescribeScreen());
                var amounts = Phone.Views().OfType<TextView>().Where(v => Phone.IdName(v) == "rowValmelixOperAmountTV").Select(v => v.Text);
                Assert.Equal(new[] { "24,90 €", "9,99 €" }, amounts); // the phone's pt-PT
            });
        }

        [Fact]
        public void Binder_ASwitchWithoutOnChangeKeepsItsState_TextKeyboardsHaveTheTextClass_ARowBoundAgainSelectsOnlyItsNewPosition()
        {
            // Runs without logging in and uses the current activity only as the context for views
            // built here.
            LoggedIn(state =>
            {
                var activity = Phone.CurrentActivity;
                var onOff = new VMUIComponentSwitch();
                var toggle = new Switch(activity);
                // The switch's component has no OnChange, yet setting Checked on the view must
                // still reach IsOn.
                ComponentBinder.Bind(toggle, onOff);
                Program.Settle();
                toggle.Checked = true;
                Program.Settle();
                Assert.True(onOff.IsOn);

                // Each keyboard type must give the text class plus one flag. For example,
                // Alphanumeric gives ClassText | TextVariationUri.
                foreach (var (keyboard, type) in new[] { (KeyboardInputType.Alpha, InputTypes.TextFlagNoSuggestions), (KeyboardInputType.PhoneOrEmail, InputTypes.TextVariationEmailAddress), (KeyboardInputType.Alphanumeric, InputTypes.TextVariationUri) })
                {
                    var field = new EditText(activity);
                    ComponentBinder.Bind(field, new VMUIComponentTextField { KeyboardType = keyboard });
                    Assert.Equal(InputTypes.ClassText | type, field.InputType);
                }

                var row = new View(activity);
                var picked = new System.Collections.Generic.List<int>();
                var entry = new VMListEntry { Selected = picked.Add };
                // The private row overload of Bind is found by reflection from its parameter
                // types. Binding the same row at 0 and then at 1 must leave the click reporting
                // only 1.
                var bind = typeof(ComponentBinder).GetMethod("Bind", BindingFlags.NonPublic | BindingFlags.Static, new[] { typeof(View), typeof(int), typeof(VMListEntry) });
                bind.Invoke(null, new object[] { row, 0, entry });
                bind.Invoke(null, new object[] { row, 1, entry });
                row.PerformClick();
                Assert.Equal(new[] { 1 }, picked);
            }, logIn: false);
        }

        [Fact]
        public void Alerts_ACancelWithoutItsTextReadsCancelar_TheContactNoticeClosedByItsImageClosesOnce()
        {
            // The confirmation's cancel button must read Cancelar when no text is given for it.
            // Closing the contact notice by its image must call the callback exactly once.
            LoggedIn(state =>
            {
                var app = (MelraTia.Droid.TalbeRaApplication)Phone.Application;
                app.ShowConfirmation("", "Deseja sair?", () => { }, () => { });
                Program.Settle();
                Assert.Equal("Cancelar", ((AlertDialog)Phone.CurrentDialog).GetButtonText(DialogButtonType.Negative));
                Phone.PressDialogButton(DialogButtonType.Negative);
                var closed = 0;
                app.ShowContactUserConfirmation(() => closed++, "Entraremos em contacto consigo.", 300);
                Program.Settle();
                Tap(Find("image_close"));
                // RunUntil waits up to the given limit for a second call. Its result is ignored,
                // because the assertion is that closed stays at 1.
                Phone.RunUntil(() => closed > 1, 1500);
                Assert.Equal(1, closed);
            }, logIn: false);
        }

        /// <summary>
        /// The drawer activity must be current, and its authorised balance must equal Account's
        /// server balance formatted with ToAmountFormat.
        /// </summary>
        static void DashboardShowsTheBalance(BankServer.BankState state)
        {
            Assert.IsType<NavigationDrawerActivity>(Phone.CurrentActivity);
            Assert.Equal(state.Account(Account).Balance.ToAmountFormat(), ((TextView)Find("textview_authorized_balance_title_numeric")).Text);
        }

        /// <summary>
        /// Waits for the first cap challenge field, then types the matrix answer into the fields
        /// whose ids begin with capChallengeEditText.
        /// </summary>
        static void AnswerCapChallenge(BankServer.Subscription subscription)
        {
            Assert.True(Phone.RunUntil(() => Phone.Find("capChallengeEditText1") != null), Phone.DescribeScreen());
            TypeMatrix(subscription, "capChallengeEditText");
        }
    }
}
