/*
 * Walks a first run of the app against a bank server in the same process: registration of
 * subscription 10000002 with matrix card, SMS code and PIN, a wrong PIN showing the server's
 * message, then the right PIN, the contract screen and the balance. A second test reuses
 * DailyScreensTests.LoggedIn without logging in, to switch the language from the registration
 * screen and check the start screen's labels. The private helpers take view ids, look them up with
 * Phone.Find and settle the app after every action.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.App;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Widget;
using BankServer;
using MelraTia.Droid.Activities;
using MelraTia.Host;
using Xunit;

namespace MelraTia.Tests.Host
{
    // The start as a new user walks it through the host: register a seeded subscription (matrix card, SMS code,
    // PIN), a wrong PIN shows the server's error, the right one signs the contract and shows the balance.
    [Collection("BankServer")]
    public class StartPathTests
    {
        /// <summary>
        /// The PIN chosen at registration; 1357, typed below, differs from it, so that login must
        /// be refused.
        /// </summary>
        const string SubscriptionId = "10000002", Pin = "2468";

        [Fact]
        public void RegisterThenLogIn_WrongPinShowsTheServersError_RightPinShowsTheBalance()
        {
            var state = BankState.Load();
            var subscription = state.Subscription(SubscriptionId);
            // The customer's preferred account, whose balance the dashboard is expected to show.
            var account = state.Accounts.First(a => a.CustomerNumber == subscription.CustomerNumber && a.Preferred);
            var url = BankServerHost.StartAsync(0, state).GetAwaiter().GetResult();
            // Kept, along with MELRATIA_DATA, so the finally block can restore both.
            var server = AlriTo.Core.Utils.Environment.ServerUrl;
            var data = System.Environment.GetEnvironmentVariable("MELRATIA_DATA");
            AlriTo.Core.Utils.Environment.ServerUrl = url;
            // a new process has no pending link; tests before this one in the process may have left one
            MelraTia.App.EvreTor.Instance.A2APSD2RequestURL = MelraTia.App.EvreTor.Instance.DeepLinkUrl = null;
            try
            {
                Program.Start(Path.Combine(Path.GetTempPath(), "melratia-start-" + Guid.NewGuid().ToString("N")));
                // the start screen loads its banners in the background; a tap before they come stops it half-way
                Phone.RunUntil(() => ((ViewPager)Phone.Find("pager")).Adapter != null);
                Tap("myMobileButton");
                Type("subscriptionid_editText_subscriptionid", SubscriptionId);
                Tap("subscriptionid_button_continue");
                AnswerChallenge(subscription);
                Type("smsconfirmation_editText_smscode", subscription.SmsCode);
                for (var i = 0; i < Pin.Length; i++)
                    Type("smsconfirmation_editText_pin" + (i + 1), Pin[i].ToString());
                Tap("subscriptionid_button_continue");
                AnswerChallenge(subscription);
                // This closes the dialog that follows registration, which leaves the login screen.
                Press(DialogButtonType.Positive);
                Assert.IsType<LoginActivity>(Phone.CurrentActivity);

                // 1357 differs from 2468, so the server refuses it and its message shows in an
                // alert, which the positive button closes before the retry.
                EnterPin("1357");
                Assert.Equal("O PIN está incorreto.", Assert.IsType<AlertDialog>(Phone.CurrentDialog).Message);
                Press(DialogButtonType.Positive);

                // The right PIN is submitted on its fourth digit and leads to the contract screen.
                EnterPin(Pin);
                Assert.IsType<DisclaimerActivity>(Phone.CurrentActivity);
                Tap("buttonReject");
                if (Phone.Find("warning_dismiss_button") != null)
                    Tap("warning_dismiss_button");
                Assert.IsType<NavigationDrawerActivity>(Phone.CurrentActivity);
                var balance = (TextView)Phone.Find("textview_authorized_balance_title_numeric");
                // A balance of 250 formats as "250,00" in pt-PT; StartsWith lets the label carry
                // more after the number.
                Assert.StartsWith(account.Balance.ToString("N2", new CultureInfo("pt-PT")), balance.Text);
            }
            finally
            {
                // Runs even when an assertion fails, so the next test finds the settings, the
                // phone and the server as before.
                AlriTo.Core.Utils.Environment.ServerUrl = server;
                System.Environment.SetEnvironmentVariable("MELRATIA_DATA", data);
                Phone.Reset();
                BankServerHost.StopAsync(url).Wait();
            }
        }

        [Fact]
        public void LanguageChosenOnTheRegistrationScreen_ShowsOnTheStartScreenOnReturn()
        {
            DailyScreensTests.LoggedIn(state =>
            {
                // English goes first and Português second, so the app is left in Portuguese; each
                // pass opens registration, changes the language, goes back and checks two labels
                // on the start screen.
                foreach (var (language, branches, opening) in new[] { ("English", "Branches", "OPEN AN ACCOUNT"), ("Português", "Agências", "ABERTURA DE CONTA") })
                {
                    Tap("myMobileButton");
                    Tap("Subscriptionid_button_language");
                    DailyScreensTests.TapOn(language);
                    Phone.Back();
                    Program.Settle();
                    Assert.Equal(branches, ((TextView)Phone.Find("bankBMapText")).Text);
                    Assert.Equal(opening, ((Button)Phone.Find("cmdaberconta")).Text);
                }
            }, logIn: false);
        }

        /// <summary>
        /// The positions asked, in order, each take their matrix card value in the fields
        /// editTextChallenge1 upward.
        /// </summary>
        static void AnswerChallenge(Subscription subscription)
        {
            Assert.IsType<ChallengeActivity>(Phone.CurrentActivity);
            var cells = subscription.PendingChallenge;
            for (var i = 0; i < cells.Length; i++)
                Type("editTextChallenge" + (i + 1), subscription.MatrixCard[cells[i]]);
        }

        static void EnterPin(string pin)
        {
            // One digit per field; the last digit submits the PIN with no tap.
            for (var i = 0; i < pin.Length; i++)
                Type("editTextPin" + (i + 1), pin[i].ToString());
        }

        static void Type(string id, string text) { Phone.Type(Phone.Find(id), text); Program.Settle(); }

        static void Tap(string id) { Phone.Tap(Phone.Find(id)); Program.Settle(); }

        static void Press(DialogButtonType button) { Phone.PressDialogButton(button); Program.Settle(); }
    }
}
