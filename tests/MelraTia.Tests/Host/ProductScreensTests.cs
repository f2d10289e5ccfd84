/*
 * Drives the app's product screens as a customer would after logging in, with the bank server
 * running in the same process. Each test walks the screens by id names and visible texts through
 * the helpers imported from DailyScreensTests, answers the server's challenges from the seeded
 * subscription, and then checks the result twice: on the screen and in the server state that
 * LoggedIn hands to its lambda. Local helpers open the physical cards page, drive the movements
 * filter, capture what the app writes to the error stream, and type amounts and PINs the way those
 * screens expect. The Phone collection stops xUnit from running these tests in parallel with the
 * others that share the emulated phone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using BankServer;
using DorroVan;
using MelraTia.Host;
using Xunit;
using static MelraTia.Tests.Host.DailyScreensTests;

namespace MelraTia.Tests.Host
{
    // The product jobs as a customer walks them on the screens after logging in, server in-process.
    [Collection("Phone")]
    public class ProductScreensTests
    {
        /// <summary>
        /// Account is the current account that the added virtual card and the reinforcement's
        /// source refer to. SubscriptionId is the subscription whose challenges and matrix answers
        /// these tests use.
        /// </summary>
        const string Account = "40000000101", SubscriptionId = "10000001";

        [Fact]
        public void Cards_DetailShowsExpiryAndState_BeFreeTopUpPaysTheCardsReference_ItsMovementsShowOnFirstOpening()
        {
            // Opens a card's detail and comes back, then tops up the fourth tile's card, which the
            // assertions on its account tie to the BeFree card. The server debt must end at -55,
            // and the card must then show its own topped-up balance and open its movements.
            LoggedIn(state =>
            {
                TapOn("Cartões");
                PhysicalCards();
                Tap(CardTiles().First());
                Assert.Equal("CardDetailActivity", Screen());
                Assert.NotNull(WithText("01/30"));
                Assert.NotNull(WithText("Activo"));
                Phone.Back();
                PhysicalCards();

                // The card is taken from the server state before any tap so that its Debt can be
                // read after the payment. Single fails if the seed holds no card of type P, or
                // more than one.
                var befree = state.Cards.Single(c => c.Type == "P");
                Tap(CardTiles().ElementAt(3));
                Tap(Find("btn_go_to_statements"));
                Tap(Find("textview_label"));
                Assert.Equal("BefreeCardChargeActivity", Screen());
                Assert.NotNull(WithText("10500"));
                // The screen shows only the account's last nine characters, so the expected text
                // is cut from the end of CardAccount.
                Assert.NotNull(WithText(befree.CardAccount.Substring(befree.CardAccount.Length - 9)));
                // The amount goes in key by key through TypeKeys rather than as one whole text,
                // because this field builds the amount from its end.
                TypeKeys(Find("etInputTextField"), "2000");
                Tap(Find("btn_confirm"));
                Tap(Find("btn_confirm"));
                AnswerChallenge(state.Subscription(SubscriptionId));
                Assert.NotNull(Find("btn_finishSuccess"));
                Assert.Equal(-55m, befree.Debt);

                Tap(Find("btn_finishSuccess"));
                PhysicalCards();
                Tap(CardTiles().ElementAt(3));
                Assert.NotNull(WithText("55,00 €")); // the card's own balance, topped up
                Tap(Find("btn_go_to_statements"));
                Tap(Phone.Views().Where(v => Phone.IdName(v) == "textview_label").ElementAt(1)); // the movements row, whose label has no default text
                // The movements arrive asynchronously, so RunUntil polls for their amount label
                // and the screen description becomes the failure message.
                Assert.True(Phone.RunUntil(() => Phone.Find("amountValueLabel") != null), Phone.DescribeScreen());
            });
        }

        [Fact]
        public void DebitCardMovements_FilteredFromTheFirstOfDecember_ListTheSeedsMovement_AStartAfterTheEndGetsTheAppsMessage()
        {
            // Filters the debit card's movements from the first of December of the seeded
            // movement's year up to today. It then swaps the dates to get the app's refusal, and
            // finally reopens the filter to see that the refusal did not change the saved start.
            LoggedIn(state =>
            {
                var movement = state.Cards.Single(c => c.Name == "Cartão de Débito").Movements.Single();
                // The start is built from the seeded movement's own year, so the range and the
                // expected description come from the same seed.
                var first = new DateTime(movement.Date.Year, 12, 1);
                TapOn("Cartões");
                PhysicalCards();
                Tap(CardTiles().ElementAt(1)); // the debit card
                Tap(Find("btn_go_to_statements"));
                TapOn("Ver movimentos");
                Filter(first, DateTime.Today);
                var header = ((TextView)Find("titleLabel")).Text; // the phone's pt-PT dates, day first
                Assert.Contains(first.ToString("dd/MM/yyyy"), header);
                Assert.Contains(DateTime.Today.ToString("dd/MM/yyyy"), header);
                Assert.NotNull(WithText(movement.Description));

                // With the arguments swapped, the start falls after the end. The app answers with
                // an alert and does not consult.
                Filter(DateTime.Today, first);
                Assert.Contains("As datas aplicadas não estão correctas", ((AlertDialog)Phone.CurrentDialog).Message);
                // The refused dates leave the saved search as it was: the filter, opened again, starts on the first.
                Phone.PressDialogButton(DialogButtonType.Positive);
                // Leaving the list and settling lets the pending work finish before the filter is
                // opened again from the top bar.
                Phone.Back();
                Program.Settle();
                Tap(Find("cardMovementsTopBarDepositButton"));
                // The first date cell holds the start. Its picker must still show the first of
                // December if the refused dates were never saved.
                Tap(Phone.Views().First(v => Phone.IdName(v) == "listCellDatePicker"));
                var picker = Phone.Views().OfType<DatePicker>().Single();
                // Android's DatePicker counts months from zero, so one is added when the date is
                // rebuilt for the comparison.
                Assert.Equal(first, new DateTime(picker.Year, picker.Month + 1, picker.DayOfMonth));
            });
        }

        [Fact]
        public void VirtualCardMovements_FilteredThenOpenedAgain_OpenOnTheChosenDates()
        {
            // Puts a virtual card of type V straight into the server's card list before the cards
            // screen asks for it, and expects the first tile to open it. After filtering, leaving
            // and reopening, the movements title must still carry the chosen start date.
            LoggedIn(state =>
            {
                // Ten days back keeps the start before today's end date, so the app accepts the
                // range.
                var start = DateTime.Today.AddDays(-10);
                state.Cards.Add(new Card { CardNumber = "5399123456789000", AccountNumber = Account, CustomerNumber = "1000001", Name = "Cartão Virtual", Type = "V" });
                TapOn("Cartões");
                Tap(CardTiles().First());
                Tap(Find("VCOperationsMovementsContainer"));
                Filter(start, DateTime.Today);
                Phone.Back();
                Program.Settle();
                Tap(Find("VCOperationsMovementsContainer"));
                // Only the start is checked, because it is the date the reopened screen could have
                // lost.
                Assert.Contains(start.ToString("dd/MM/yyyy"), ((TextView)Find("titleLabel")).Text);
            });
        }

        [Fact]
        public void PhysicalCardRequest_FromTheCardsKnowMore_ThroughItsScreens_TheDashboardShowsTheDebitedBalance()
        {
            // Switches the selected account to Poupança and requests a physical card through the
            // know-more, account, name, conditions and PIN screens. Back on the dashboard, the
            // authorised balance must equal the server's balance for account 40000000202,
            // formatted with ToAmountFormat.
            LoggedIn(state =>
            {
                Tap(Find("account_selector_layout"));
                TapOn("Poupança");
                TapOn("Cartões");
                PhysicalCards();
                Tap(CardTiles().Last());
                Tap(Find("knowMoreTv"));
                Assert.Equal("Cartão de débito", ((TextView)Find("FIPCKMCR_CardDescription")).Text);
                Assert.Equal("Segurança", ((TextView)Find("KMCRActivationOptionsSecurity")).Text);
                Assert.NotNull(WithText("Pagamentos e levantamentos")); // the first section's content
                Tap(Find("cmd_advantage_select_btn"));
                Tap(Find("containerLayout"));
                Assert.Equal("@drawable/rectangle_RoundedCorners_primaryColor", Find("containerLayout").Background?.ToString()); // the picked account
                Tap(Find("cmd_CR_textButton"));
                Type(Find("nameEditText"), "ANA SOUSA");
                Tap(Find("confirmButton"));
                Assert.Equal("CmdPCRGeneralConditionsActivity", Screen());
                Tap(Find("pcr_general_conditions_document_pdf"));
                Tap(Find("data_viewer_accept_terms"));
                Tap(Find("pcr_general_conditions_checkbox"));
                Tap(Find("activity_button_confirm"));
                Tap(Find("activity_button_confirm"));
                Tap(Find("confirmButton"));
                // The PIN screen appears only after the server answers, so the test waits for it
                // instead of asserting at once.
                Assert.True(Phone.RunUntil(() => Screen() == "CmdPCRPinActivity"));
                TypeMatrix(state.Subscription(SubscriptionId), "password_edittext_");
                Tap(Find("cmd_btn_goodbye"));
                Phone.Back();
                Program.Settle();
                // The expected text is built from the live server balance, so any debit the
                // request made must already show on the dashboard.
                Assert.Equal(state.Account("40000000202").Balance.ToAmountFormat(), ((TextView)Find("textview_authorized_balance_title_numeric")).Text);
            });
        }

        [Fact]
        public void CardActivation_AfterAWrongAnswer_TheRightOneActivatesTheCard()
        {
            // Sets the second card in the server state to ORDERED, so opening its tile leads to
            // the activation screen. The challenge is then answered once wrongly and once rightly,
            // and the same card must end ACTIVE.
            LoggedIn(state =>
            {
                state.Cards[1].Status = "ORDERED";
                TapOn("Cartões");
                PhysicalCards();
                Tap(CardTiles().ElementAt(1));
                Assert.True(Phone.RunUntil(() => Screen() == "CardActivateActivity"));
                var subscription = state.Subscription(SubscriptionId);
                var cells = subscription.PendingChallenge;
                // On the first pass wrong is 1 and every digit is shifted by one with wrap-around:
                // a matrix digit 9 becomes (9 + 1) % 10 = 0, a 4 becomes 5. On the second pass
                // wrong is 0, so the true digits are typed.
                foreach (var wrong in new[] { 1, 0 })
                {
                    for (var i = 0; i < cells.Length; i++)
                        Type(Find("et_pwd" + (i + 1)), ((int.Parse(subscription.MatrixCard[cells[i]]) + wrong) % 10).ToString());
                    Assert.True(Phone.RunUntil(() => Phone.CurrentDialog != null));
                    Program.Settle();
                    // Only the wrong pass may show the "não estão corretos" text. The right pass
                    // also raises a dialog, which is why both passes wait for one.
                    Assert.Equal(wrong == 1, Phone.DescribeScreen().Contains("não estão corretos"));
                    // Negative closes the error so that the challenge can be typed again. Positive
                    // closes the dialog that follows the right answer.
                    Phone.PressDialogButton(wrong == 1 ? DialogButtonType.Negative : DialogButtonType.Positive);
                    Program.Settle();
                }
                Assert.Equal("ACTIVE", state.Cards[1].Status);
            });
        }

        /// <summary>
        /// Runs once by tapping the stolen option on the screen, and once by driving the cancel
        /// view model with its Roubado row. Either way, the server must receive the Reason "6".
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)] // the Roubado row of the view model's reason list, as a view that lists it picks it
        public void CardCancel_WaitsForAReason_SendsTheChosenOne(bool fromTheReasonList)
        {
            // The server's own handler is kept so that the wrapper can record the Card's Reason
            // and still answer as before, and so the finally block can put it back.
            var update = MethodLayer.Handler("UpdateCardStatus");
            string reason = null;
            // reason stays null until the app sends the status update. The list path waits on
            // exactly that.
            MethodLayer.Add("UpdateCardStatus", Access.Session, call => { reason = (string)call.Find("Card")["Reason"]; return update(call); });
            try
            {
                LoggedIn(state =>
                {
                    TapOn("Cartões");
                    PhysicalCards();
                    Tap(CardTiles().ElementAt(1));
                    Tap(Find("btn_go_to_statements"));
                    TapOn("Cancelar cartão");
                    // The final cancel button starts disabled, before any reason is chosen.
                    Assert.False(Find("noCardNeeded").Enabled);
                    if (fromTheReasonList)
                    {
                        // ViewDidLoad is waited on so that DataSource is filled before the index
                        // of CardStolenText is looked up in it.
                        var cancel = ((MelraTia.Droid.Activities.Cards.CardCancelActivity)Phone.CurrentActivity).ViewModel;
                        cancel.ViewDidLoad().Wait();
                        cancel.OnCellPicked(cancel.DataSource.IndexOf(cancel.CardStolenText));
                        // The cancel is started but not awaited. The test waits instead for the
                        // server wrapper to see the reason.
                        _ = cancel.CancelReplaceCardAsync(false);
                        Assert.True(Phone.RunUntil(() => reason != null));
                    }
                    else
                    {
                        Tap(Find("stolenLayout"));
                        Tap(Find("noCardNeeded"));
                        Assert.Equal("CardCancelSuccessActivity", Screen());
                    }
                    Assert.Equal("6", reason);
                });
            }
            finally
            {
                // Restoring the saved handler in finally keeps the wrapper out of later tests,
                // even when an assertion above throws.
                MethodLayer.Add("UpdateCardStatus", Access.Session, update);
            }
        }

        [Fact]
        public void VirtualCardRequest_AfterAPinMismatch_TheRightPinIsTaken()
        {
            // Requests a virtual card, types a PIN and then a different confirmation, and closes
            // the mismatch dialog with Negative. Typing the first PIN again must log the
            // confirm-PIN screen event once, and a final correct entry must reach the completion
            // screen.
            LoggedIn(state =>
            {
                TapOn("Cartões");
                Tap(CardTiles().Last());
                Tap(Find("containerLayout"));
                Tap(Find("cmd_CR_textButton"));
                Tap(Find("generalConditionPDF"));
                Tap(Find("data_viewer_accept_terms"));
                Tap(Find("check"));
                Tap(Find("confirmButton"));
                AnswerChallenge(state.Subscription(SubscriptionId));
                // Both calls expect to stay on the confirm screen. The first PIN leads there, and
                // the second differs from the first, so it raises the mismatch dialog.
                EnterPin("1357", "CmdVCRConfirmPinActivity");
                EnterPin("2468", "CmdVCRConfirmPinActivity");
                Phone.PressDialogButton(DialogButtonType.Negative);
                Program.Settle();
                // ErrorsDuring captures the app's error stream, where its analytics events are
                // written. Exactly one confirm-PIN destination event may appear while the PIN is
                // retyped.
                var events = ErrorsDuring(() => EnterPin("1357", "CmdVCRConfirmPinActivity"));
                Assert.Single(Regex.Matches(events, "Destino=Pedido de Cartao Virtual - Confirmar PIN"));
                EnterPin("1357", "CmdVCRCompleteActivity");
            });
        }

        [Fact]
        public void MyProject_AGoalOpensItsDetail_AReinforcementFromTheCurrentAccountFundsIt()
        {
            // Opens the first goal of the first savings project and reinforces it from the current
            // account. The goal's server balance must grow by exactly the amount confirmed.
            LoggedIn(state =>
            {
                var goal = state.SavingsProjects[0].Goals[0];
                var before = goal.Balance;
                Tap(Find("dashboard_my_project"));
                Tap(Find("continueButton"));
                Tap(WithText(goal.Name));
                Tap(Find("cnt_objectiveDetailGoToReinforceButton"));
                Assert.Equal(Account, ((TextView)Find("txt_source_account")).Text);
                // A third decimal is dropped, not a digit before it.
                Type(Find("amount_edittext"), "50.125");
                // From "50.125" the field keeps 50.12 and appends the euro sign.
                Assert.Equal("50.12€", ((TextView)Find("amount_edittext")).Text);
                // The field is then set to a whole 50, so the expected balance change is simple.
                Type(Find("amount_edittext"), "50");
                Tap(Find("Continue_button"));
                Tap(Find("btn_continue"));
                Assert.Equal("MpReinforceCompleteActivity", Screen());
                Assert.Equal(before + 50m, goal.Balance);
            });
        }

        [Fact]
        public void MyProject_APartialLiquidationWithCents_TakesTheWholeAmountFromTheGoals()
        {
            // Asks to liquidate 100,50 from the project's goals, drags the first bar to 30 and the
            // second to its end, and confirms with the matrix. The sum of the goals' server
            // balances must fall by exactly 100,50, cents included.
            LoggedIn(state =>
            {
                var goals = state.SavingsProjects[0].Goals;
                var before = goals.Sum(g => g.Balance);
                Tap(Find("dashboard_my_project"));
                Tap(Find("menuButton"));
                Phone.SelectPopupItem(MelraTia.Droid.Resource.Id.action_liquidate);
                Program.Settle();
                Tap(Find("mp_objective_liquidate_partial_layout"));
                Type(Find("amount_edittext"), "100,50");
                Tap(Find("Continue_button"));
                var bars = Phone.Views().OfType<SeekBar>().ToList();
                // Each drag is followed by Settle, so the screen can work out how much of the
                // amount is left before the next bar moves.
                bars[0].Drag(30);
                Program.Settle();
                bars[1].Drag(100); // past the amount: this goal takes what is left of it, 70,50
                Program.Settle();
                Tap(Find("my_project_continue_button"));
                Tap(Find("btn_continue"));
                TypeMatrix(state.Subscription(SubscriptionId), "editTextChallenge");
                Program.Settle();
                Assert.Equal("MpAccountLiquidationPartialCompleteActivity", Screen());
                Assert.Equal(before - 100.50m, goals.Sum(g => g.Balance));
            });
        }

        [Fact]
        public void MyProject_ATotalLiquidationWithNothingSaved_ClosesTheGoals()
        {
            // Sets every goal and the project's savings account to zero in the server state, then
            // liquidates in total. Every goal must end Closed.
            LoggedIn(state =>
            {
                var project = state.SavingsProjects[0];
                project.Goals.ForEach(g => g.Balance = 0m);
                state.Account(project.SavingsAccount).Balance = 0m;
                MelraTia.App.EvreTor.Instance.MyProjectGoals = null; // the goals the login read held the old balances
                Tap(Find("dashboard_my_project"));
                Tap(Find("menuButton"));
                Phone.SelectPopupItem(MelraTia.Droid.Resource.Id.action_liquidate);
                Program.Settle();
                Tap(Find("mp_objective_liquidate_total_layout"));
                Tap(Find("liquidateObjective_liquidateButton"));
                Tap(Find("btn_continue"));
                // The completion screen comes after a server round trip. The screen description is
                // the failure message if it never comes.
                Assert.True(Phone.RunUntil(() => Screen() == "MpAccountLiquidationTotalCompleteActivity"), Phone.DescribeScreen());
                Assert.All(project.Goals, g => Assert.True(g.Closed));
            });
        }

        [Fact]
        public void DPNet_ListAndDetail_ANewDpNetOfNinetyDaysOpens()
        {
            // Checks the deposit list and detail against the seeded DP account. It then opens a
            // new ninety-day deposit of 1000 after reading and accepting the three contract
            // documents.
            LoggedIn(state =>
            {
                var deposit = state.Accounts.Single(a => a.Kind == "DP");
                Tap(Find("dashboard_dp_net"));
                Assert.NotNull(WithText(deposit.Product));
                // Maturity.Value throws if the seeded deposit has no maturity.
                Assert.NotNull(WithText(deposit.Maturity.Value.ToString("dd/MM/yyyy")));
                Tap(Find("dpNetItemMainContainer"));
                // The detail must show the branch name, looked up in the server state by the
                // deposit's BranchCode.
                Assert.NotNull(WithText(state.Branches.Single(b => b.Code == deposit.BranchCode).Name));
                Phone.Back();
                Program.Settle();

                Tap(Find("create_dp_net_btn"));
                Tap(Find("select_dp_btn"));
                Tap(Find("continue_dp_button"));
                Assert.NotNull(WithText("365"));
                Tap(Find("dp_net_select_deadline_btn"));
                Tap(Find("fragment_dp_net_select_acc_btn_continue"));
                Type(Find("amount_editText"), "1000");
                Tap(Find("dp_net_set_amount_continue_btn"));
                // Each document is opened and its terms accepted in turn. Only fin_pre is also
                // checked, for its minimum amount and for a maturity ninety days from today.
                foreach (var document in new[] { "fin_pre", "general_conditions", "fid" })
                {
                    Tap(Find("fragment_dp_net_contr_conf_" + document + "_tv"));
                    if (document == "fin_pre")
                    {
                        Assert.NotNull(WithText("MontanteMinimoAbertura: 500,00 €"));
                        Assert.NotNull(WithText("DataVencimento: " + DateTime.Today.AddDays(90).ToString("dd-MM-yyyy"))); // the phone's pt-PT date, day first
                    }
                    Tap(Find("data_viewer_accept_terms"));
                }
                Tap(Find("fragment_dp_net_contr_conf_checkbox"));
                Tap(Find("fragment_dp_net_contr_conf_button"));
                AnswerChallenge(state.Subscription(SubscriptionId));
                Assert.Contains(state.Accounts, a => a.ProductCode == "3353" && a.Units == 90 && a.Balance == 1000m);
            });
        }

        [Fact]
        public void ActiveTeen_ItsDetailsPhotoSwitch_ChangesThePermission()
        {
            // Switches the seeded teen's photo permission off and waits for the third entry of
            // that teen's server-side Permissions to become false.
            LoggedIn(state =>
            {
                TapOn("Para mim");
                Tap(Phone.Views().Last(v => Phone.IdName(v) == "cnt_ForMe_optionContainer")); // CA Teen, the menu's last row
                TapOn("Inês Sousa");
                Tap(Find("cat_teen_change_permissions_photo_switch"));
                Assert.True(Phone.RunUntil(() => !state.Teens.Single(t => t.Name == "Inês Sousa").Permissions[2]));
            });
        }

        /// <summary>
        /// Settles before setting the pager so the cards screen is laid out, moves the pager to
        /// page index 1 where the physical cards are, and settles again so that page's tiles exist
        /// before they are tapped.
        /// </summary>
        static void PhysicalCards()
        {
            Program.Settle();
            ((ViewPager)Find("viewPager")).CurrentItem = 1;
            Program.Settle();
        }

        /// <summary>Opens the card movements' filter and sets its two pickers as the user does, then consults.</summary>
        static void Filter(DateTime start, DateTime end)
        {
            // Picker 0 is the start and picker 1 the end. Each date is typed into the dialog's
            // DatePicker as dd-MM-yyyy and confirmed before listCellButton runs the search.
            Tap(Find("cardMovementsTopBarDepositButton"));
            foreach (var (picker, date) in new[] { (0, start), (1, end) })
            {
                Tap(Phone.Views().Where(v => Phone.IdName(v) == "listCellDatePicker").ElementAt(picker));
                // Single fails if more than one DatePicker is showing, so each dialog must be
                // confirmed before the next cell is tapped.
                Type(Phone.Views().OfType<DatePicker>().Single(), date.ToString("dd-MM-yyyy"));
                Phone.PressDialogButton(DialogButtonType.Positive);
                Program.Settle();
            }
            Tap(Find("listCellButton"));
        }

        /// <summary>What the app writes to the error stream (its log, analytics events and errors) while the step runs.</summary>
        internal static string ErrorsDuring(Action step)
        {
            // Console.Error is swapped for a StringWriter and the previous writer is put back in
            // finally, so the console is restored even when the step throws. The callers count
            // analytics events in the returned text with Regex, or look for "[error]" in it.
            var written = new StringWriter();
            var log = Console.Error;
            Console.SetError(written);
            try { step(); }
            finally { Console.SetError(log); }
            return written.ToString();
        }

        /// <summary>
        /// The current activity's class name, compared with plain strings.
        /// </summary>
        static string Screen() => Phone.CurrentActivity.GetType().Name;

        /// <summary>
        /// The card buttons in the order Phone.Views yields them. The tests pick tiles by their
        /// position.
        /// </summary>
        static IEnumerable<View> CardTiles() => Phone.Views().Where(v => Phone.IdName(v) == "btn_card_button");

        /// <summary>A field that takes one key at a time at its end (an amount).</summary>
        internal static void TypeKeys(View field, string keys)
        {
            // Each key sets the field to its current text plus that key, read back every time, so
            // any formatting the field applies after a key is kept. "2000" therefore passes
            // through "2", "20", "200" and "2000" as the field sees them.
            foreach (var key in keys)
                Type(field, ((EditText)field).Text + key);
        }

        /// <summary>Types a PIN of four into the card PIN screen, which moves on by itself a moment later.</summary>
        static void EnterPin(string pin, string next)
        {
            // Types pin[0] to pin[3] into pin1 to pin4, then waits for the activity named next and
            // settles. A pin shorter than four characters makes the indexing throw.
            for (var i = 1; i <= 4; i++)
                Type(Find("pin" + i), pin[i - 1].ToString());
            Assert.True(Phone.RunUntil(() => Screen() == next));
            Program.Settle();
        }
    }
}
