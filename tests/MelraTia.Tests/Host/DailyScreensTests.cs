/*
 * Drives the app's Android screens after sign-in against a bank server run in the same process,
 * and checks each result against that server's BankState. Every test here is wrapped by LoggedIn,
 * which starts the server, points the app's and the SDK's server settings at it, starts the app in
 * a new data folder, logs in through RegisterAndLogIn and runs the test's walk, then restores the
 * settings and stops the server. The helpers below wrap Phone calls and follow every tap and
 * keystroke with Program.Settle, so the next lookup sees the screen that the action led to.
 * StartPathTests reuses LoggedIn and TapOn.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using BankServer;
using MelraTia.Droid.Activities;
using MelraTia.Droid.Fragments;
using MelraTia.Host;
using Xunit;

namespace MelraTia.Tests.Host
{
    // The everyday jobs as a customer walks them on the screens after logging in, server in-process.
    [Collection("Phone")]
    public class DailyScreensTests
    {
        /// <summary>
        /// SubscriptionId names a subscription seeded in BankState, Pin is the PIN chosen at
        /// registration and typed one digit per field, and Account is the account whose balance the
        /// transfer test reads.
        /// </summary>
        const string SubscriptionId = "10000001", Pin = "2468", Account = "40000000101";

        [Fact]
        public void Enquiries_AMovementOpensItsDetail_APositionGroupOpens_ABranchOpensItsDetail()
        {
            LoggedIn(state =>
            {
                // The seeded state has to hold a movement titled LEVANTAMENTO ATM whose detail
                // shows -250,00 €.
                Tap(Find("dashboard_balance_and_movements"));
                Tap(WithText("LEVANTAMENTO ATM"));
                Assert.IsType<MovementDetailActivity>(Phone.CurrentActivity);
                Assert.NotNull(WithText("-250,00 €"));
                // Each of the two backs, each followed by Settle, leaves one screen: first the
                // detail, then the movements list, which brings back the drawer whose items TapOn
                // reaches.
                Phone.Back();
                Program.Settle();

                Phone.Back();
                Program.Settle();
                TapOn("Consultas");
                TapOn("Posição integrada");
                // Rows are counted before and after the tap, so the assertion proves that the
                // group expanded in place.
                var groups = ((ExpandableListView)Find("stickyList")).Rows.Count;
                Tap(WithText("PATRIMÓNIO"));
                Assert.True(((ExpandableListView)Find("stickyList")).Rows.Count > groups);

                Phone.Back();
                Program.Settle();
                TapOn("Mapa de balcões");
                // The map fragment's markers show up only after it loads, hence the wait; clicking
                // the first marker's info window should open the detail of state.Branches[0].
                var map = ((FragmentActivity)Phone.CurrentActivity).SupportFragmentManager.Fragments.OfType<BankBranchesMapFragment>().Single().MMap;
                Phone.RunUntil(() => map.Markers.Count > 0);
                map.ClickInfoWindow(map.Markers[0]);
                Program.Settle();
                Assert.IsType<BankBranchDetailActivity>(Phone.CurrentActivity);
                Assert.NotNull(WithText(state.Branches[0].Name));
            });
        }

        [Fact]
        public void NationalTransfer_FromAFrequent_AmountTypedKeyByKey_DebitsTheAccount()
        {
            LoggedIn(state =>
            {
                var before = state.Account(Account).Balance;
                Tap(Find("dashboard_national_transfers"));
                Tap(Find("listCellButtonLeft"));
                Tap(WithText("Joana Lima"));
                // Picking the frequent beneficiary fills the first field with its IBAN.
                Assert.Equal("PT50 0035 0000 0012 3456 7890 9", Field(0).Text);
                Type(Field(1), "Joana Lima");
                // Each key is appended to the field's current, already formatted text, as a
                // keyboard would do; the digits 2, 5, 0 and 0 end as 25,00 €, so the field reads
                // digits as cents.
                foreach (var key in "2500")
                    Type(Field(2), Field(2).Text + key);
                Assert.Equal("25,00 €", Field(2).Text);
                Tap(Find("fragment_form_button_confirm"));
                Assert.IsType<InterbankTransferResumeActivity>(Phone.CurrentActivity);
                Pay(state, "call_button", "go_to_dashboard_transaction_success_button");
                // The check is at most, not exactly, 25 less, which leaves room for a fee debited
                // alongside the transfer.
                Assert.True(state.Account(Account).Balance <= before - 25m);
            });
        }

        [Fact]
        public void BalanceAndMovements_AfterAnImmediateTransfer_TodaysMovementsShowUnderOneHojeHeader()
        {
            LoggedIn(state =>
            {
                Tap(Find("dashboard_national_transfers"));
                Tap(Find("listCellButtonLeft"));
                Tap(WithText("Joana Lima"));
                // Amount 2, entered in the third form field; the immediate switch below makes the
                // transfer land today.
                Type(Field(2), "2");
                Tap(Find("listCellSwitch")); // Transferência imediata?
                Tap(Find("fragment_form_button_confirm"));
                Pay(state, "call_button", "go_to_dashboard_transaction_success_button");
                Tap(Find("go_to_dashboard_transaction_success_button"));
                Tap(Find("dashboard_balance_and_movements"));
                // Single fails on zero headers and on two, so both of today's movements must sit
                // under one header.
                Assert.Single(Phone.Views().OfType<TextView>(), v => v.Text == "!Hoje!"); // the transfer and its fee
            });
        }

        [Fact]
        public void Payments_StateDuc_SocialSecuritySelector()
        {
            LoggedIn(state =>
            {
                // The first seeded DUC; typing its reference makes the form grow to three fields,
                // hence the wait before Field(2) is used.
                var duc = state.DucReferences[0];
                TapOn("Movimentar");
                TapOn("Estado");
                Type(Field(0), duc.Reference);
                Phone.RunUntil(() => Fields().Count() == 3);
                // Eight digits followed by a dot, so the confirm is refused with an invalid-NIF
                // alert; the negative button closes it and the full NIF replaces the text.
                Type(Field(2), duc.TaxpayerNif.Substring(0, 8) + ".");
                Tap(Find("fragment_form_button_confirm"));
                Assert.Contains("Indique um NIF válido", Assert.IsType<AlertDialog>(Phone.CurrentDialog).Message);
                Phone.PressDialogButton(DialogButtonType.Negative);
                Type(Field(2), duc.TaxpayerNif);
                Tap(Find("fragment_form_button_confirm"));
                Pay(state, "call_button", "go_to_dashboard_transaction_success_button");
                // duc.Paid is read from the server's own state object, so it shows that the
                // payment reached the bank.
                Assert.True(duc.Paid);

                Tap(Find("go_to_dashboard_transaction_success_button"));
                TapOn("Segurança Social");
                // The selector opens a MultiSelectionActivity; choosing 01 returns to the form,
                // and the selected text changes after a wait.
                Tap(Find("textview_selected_option"));
                Assert.IsType<MultiSelectionActivity>(Phone.CurrentActivity);
                Tap(WithText("01"));
                Assert.True(Phone.RunUntil(() => ((TextView)Find("textview_selected_option")).Text == "01"));
            });
        }

        /// <summary>A new install against a new server, logged in with subscription 10000001 (or left on the start screen).</summary>
        internal static void LoggedIn(Action<BankState> walk, bool logIn = true)
        {
            // The state loaded here is the one the server runs on and the one passed to the walk,
            // so the walk can read what the server recorded.
            var state = BankState.Load();
            var subscription = state.Subscription(SubscriptionId);
            // StartAsync returns the URL the server listens on, and StopAsync takes that same URL
            // to stop it.
            var url = BankServerHost.StartAsync(0, state).GetAwaiter().GetResult();
            // The current values are kept so that the finally block can put them back for later
            // tests in the process.
            var server = AlriTo.Core.Utils.Environment.ServerUrl;
            var data = System.Environment.GetEnvironmentVariable("MELRATIA_DATA");
            var sdkServer = System.Environment.GetEnvironmentVariable("MELRATIA_SERVER");
            AlriTo.Core.Utils.Environment.ServerUrl = url;
            System.Environment.SetEnvironmentVariable("MELRATIA_SERVER", url); // the MB WAY SDK's bank, as the host's --server sets it
            // Links left pending by earlier tests in the process are cleared, as a new process
            // would have none.
            MelraTia.App.EvreTor.Instance.A2APSD2RequestURL = MelraTia.App.EvreTor.Instance.DeepLinkUrl = null;
            state.Accounts.ForEach(a => MelraTia.App.AccountsManager.SetIBAN(a.AccountNumber, null)); // a fresh install has cached no IBAN
            // Requests that use the default proxy go to a local address, while bypassOnLocal being
            // true lets local addresses skip it.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:9", true);
            try
            {
                // A folder named by a GUID in N form, 32 hex digits, gives each run an empty
                // install.
                Program.Start(Path.Combine(Path.GetTempPath(), "melratia-daily-" + Guid.NewGuid().ToString("N")));
                // As in StartPathTests, the start screen's pager must have its adapter before the
                // first tap.
                Phone.RunUntil(() => ((ViewPager)Phone.Find("pager")).Adapter != null);
                // With logIn false the walk starts on the start screen; the return still runs the
                // finally block.
                if (!logIn)
                {
                    walk(state);
                    return;
                }
                Tap(Find("myMobileButton"));
                RegisterAndLogIn(subscription);
                walk(state);
            }
            finally
            {
                // Reached even when the walk fails, so the settings, the phone and the server
                // never leak into the next test.
                AlriTo.Core.Utils.Environment.ServerUrl = server;
                System.Environment.SetEnvironmentVariable("MELRATIA_DATA", data);
                System.Environment.SetEnvironmentVariable("MELRATIA_SERVER", sdkServer);
                Phone.Reset();
                BankServerHost.StopAsync(url).Wait();
            }
        }

        /// <summary>From the registration screen: registers the app with the subscription and logs in with its new PIN, past the contract and the document alert.</summary>
        internal static void RegisterAndLogIn(Subscription subscription)
        {
            Type(Find("subscriptionid_editText_subscriptionid"), subscription.SubscriptionId);
            Tap(Find("subscriptionid_button_continue"));
            AnswerChallenge(subscription);
            Type(Find("smsconfirmation_editText_smscode"), subscription.SmsCode);
            // One digit per field, smsconfirmation_editText_pin1 to pin4.
            for (var i = 0; i < Pin.Length; i++)
                Type(Find("smsconfirmation_editText_pin" + (i + 1)), Pin[i].ToString());
            // The second continue submits the code and the PIN and brings a second challenge; the
            // positive button then closes the dialog that follows, leaving the login screen.
            Tap(Find("subscriptionid_button_continue"));
            AnswerChallenge(subscription);
            Phone.PressDialogButton(DialogButtonType.Positive);
            Program.Settle();
            // The fourth digit submits the PIN with no tap; buttonReject then leaves the contract
            // screen, and the document warning does not always show, hence the check.
            for (var i = 0; i < Pin.Length; i++)
                Type(Find("editTextPin" + (i + 1)), Pin[i].ToString());
            Tap(Find("buttonReject"));
            if (Phone.Find("warning_dismiss_button") != null)
                Tap(Find("warning_dismiss_button"));
            Assert.IsType<NavigationDrawerActivity>(Phone.CurrentActivity);
        }

        /// <summary>On a resume screen: the pay button, the matrix-card challenge, then the success button shows.</summary>
        internal static void Pay(BankState state, string payButton, string successButton)
        {
            Tap(Find(payButton));
            // If the challenge screen never comes, the assertion's message is a description of the
            // screen shown instead.
            Assert.True(Phone.RunUntil(() => Phone.CurrentActivity is ChallengeActivity), Phone.DescribeScreen());
            AnswerChallenge(state.Subscription(SubscriptionId));
            Assert.True(Phone.RunUntil(() => Phone.Find(successButton) != null));
        }

        internal static void AnswerChallenge(Subscription subscription)
        {
            Assert.IsType<ChallengeActivity>(Phone.CurrentActivity);
            TypeMatrix(subscription, "editTextChallenge");
        }

        /// <summary>Types the matrix card's values of the positions asked into the fields FIELD1, FIELD2, FIELD3.</summary>
        internal static void TypeMatrix(Subscription subscription, string field)
        {
            // PendingChallenge holds the card positions the server asked for; the value of
            // position i goes to the field numbered i + 1, so field order follows the order asked.
            var cells = subscription.PendingChallenge;
            for (var i = 0; i < cells.Length; i++)
                Type(Find(field + (i + 1)), subscription.MatrixCard[cells[i]]);
        }

        /// <summary>Taps the last shown text holding these words: a drawer item, a row of the menu it opens.</summary>
        internal static void TapOn(string words)
        {
            // If the wait ends with no match, LastOrDefault gives null and the throw reports the
            // screen.
            Phone.RunUntil(() => Phone.Views().OfType<TextView>().Any(v => v.Text.Contains(words)));
            Tap(Phone.Views().OfType<TextView>().LastOrDefault(v => v.Text.Contains(words)) ?? throw new InvalidOperationException(Phone.DescribeScreen()));
        }

        /// <summary>
        /// A missing id fails here with the id and the screen, not later as a null dereference.
        /// </summary>
        internal static View Find(string id) => Phone.Find(id) ?? throw new InvalidOperationException("no #" + id + "\n" + Phone.DescribeScreen());

        internal static View WithText(string text)
        {
            Phone.RunUntil(() => Phone.Views().OfType<TextView>().Any(v => v.Text == text));
            // The first exact match, or null if none appeared before the wait ended;
            // Assert.NotNull callers rely on that null.
            return Phone.Views().OfType<TextView>().FirstOrDefault(v => v.Text == text);
        }

        /// <summary>
        /// The form's inputs all share the id etInputTextField, so they are told apart only by
        /// their order on screen.
        /// </summary>
        static System.Collections.Generic.IEnumerable<EditText> Fields() => Phone.Views().OfType<EditText>().Where(v => Phone.IdName(v) == "etInputTextField");

        /// <summary>
        /// Zero-based; ElementAt throws when the form has fewer fields.
        /// </summary>
        internal static EditText Field(int n) => Fields().ElementAt(n);

        internal static void Type(View view, string text) { Phone.Type(view, text); Program.Settle(); }

        internal static void Tap(View view) { Phone.Tap(view); Program.Settle(); }
    }
}
