using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using MelraTia.Host;
using Xunit;
using static MelraTia.Tests.Host.DailyScreensTests;

namespace MelraTia.Tests.Host
{
    // The product jobs as a customer walks them on the screens after logging in, server in-process.
    [Collection("Phone")]
    public class ProductScreensTests
    {
        const string Account = "40000000101", SubscriptionId = "10000001";

        [Fact]
        public void Cards_DetailShowsExpiryAndState_BeFreeTopUpPaysTheCardsReference()
        {
            LoggedIn(state =>
            {
                Navigate(n => n.GoToCards());
                PhysicalCards();
                Tap(CardTiles().First());
                Assert.Equal("CardDetailActivity", Screen());
                Assert.NotNull(WithText("01/30"));
                Assert.NotNull(WithText("Activo"));
                Phone.Back();
                PhysicalCards();

                var befree = state.Cards.Single(c => c.Type == "P");
                Tap(CardTiles().ElementAt(3));
                Tap(Find("btn_go_to_statements"));
                Tap(Find("textview_label"));
                Assert.Equal("BefreeCardChargeActivity", Screen());
                Assert.NotNull(WithText("10500"));
                Assert.NotNull(WithText(befree.CardAccount.Substring(befree.CardAccount.Length - 9)));
                TypeKeys(Find("etInputTextField"), "2000");
                Tap(Find("btn_confirm"));
                Tap(Find("btn_confirm"));
                AnswerChallenge(state.Subscription(SubscriptionId));
                Assert.NotNull(Find("btn_finishSuccess"));
                Assert.Equal(-55m, befree.Debt);
            });
        }

        [Fact]
        public void PhysicalCardRequest_ListNameAndConditionsScreens_OpenWithTheirHeaders()
        {
            LoggedIn(state =>
            {
                Navigate(n => n.GoToCards());
                PhysicalCards();
                Tap(CardTiles().Last());
                Tap(Find("btn_select_card"));
                Tap(Find("containerLayout"));
                Tap(Find("cmd_CR_textButton"));
                Type(Find("nameEditText"), "ANA SOUSA");
                Tap(Find("confirmButton"));
                Assert.Equal("CmdPCRGeneralConditionsActivity", Screen());
            });
        }

        [Fact]
        public void MyProject_AGoalOpensItsDetail_AReinforcementFromTheCurrentAccountFundsIt()
        {
            LoggedIn(state =>
            {
                var goal = state.SavingsProjects[0].Goals[0];
                var before = goal.Balance;
                Tap(Find("dashboard_my_project"));
                Tap(Find("continueButton"));
                Tap(WithText(goal.Name));
                Tap(Find("cnt_objectiveDetailGoToReinforceButton"));
                Assert.Equal(Account, ((TextView)Find("txt_source_account")).Text);
                Type(Find("amount_edittext"), "50");
                Tap(Find("Continue_button"));
                Tap(Find("btn_continue"));
                Assert.Equal("MpReinforceCompleteActivity", Screen());
                Assert.Equal(before + 50m, goal.Balance);
            });
        }

        [Fact]
        public void DPNet_ListAndDetail_ANewDpNetOfNinetyDaysOpens()
        {
            LoggedIn(state =>
            {
                var deposit = state.Accounts.Single(a => a.Kind == "DP");
                Tap(Find("dashboard_dp_net"));
                Assert.NotNull(WithText(deposit.Product));
                Assert.NotNull(WithText(deposit.Maturity.Value.ToString("dd/MM/yyyy")));
                Tap(Find("dpNetItemMainContainer"));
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
                Tap(Find("fragment_dp_net_contr_conf_fin_pre_tv"));
                Tap(Find("data_viewer_accept_terms"));
                Tap(Find("fragment_dp_net_contr_conf_checkbox"));
                Tap(Find("fragment_dp_net_contr_conf_button"));
                AnswerChallenge(state.Subscription(SubscriptionId));
                Assert.Contains(state.Accounts, a => a.ProductCode == "3353" && a.Units == 90 && a.Balance == 1000m);
            });
        }

        static void PhysicalCards()
        {
            Program.Settle();
            ((ViewPager)Find("viewPager")).CurrentItem = 1;
            Program.Settle();
        }

        static string Screen() => Phone.CurrentActivity.GetType().Name;

        static IEnumerable<View> CardTiles() => Phone.Views().Where(v => Phone.IdName(v) == "btn_card_button");

        /// <summary>A field that takes one key at a time at its end (an amount).</summary>
        internal static void TypeKeys(View field, string keys)
        {
            foreach (var key in keys)
                Type(field, ((EditText)field).Text + key);
        }
    }
}
