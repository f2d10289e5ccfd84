/*
 * Card statement list over CardStatementViewModel; it uses the StatementCards layout, which the
 * statement selector screen also loads.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "CardStatementActivity")]
    public class CardStatementActivity : BaseListActivity<CardStatementViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.StatementCards);
            base.OnCreate(bundle);
        }
    }
}
