/*
 * Extended credit card detail, shown as a list over the CardsExtendedDetailPage layout.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "CardExtendedDetailActivity")]
    public class CardDetailExtendedActivity : BaseListActivity<CreditCardDetailExtendedViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.CardsExtendedDetailPage);
            base.OnCreate(bundle);
        }

        /// <summary>
        /// Empty and without a base call, so nothing is written to outState, not even Android's
        /// saved view state.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
        }
    }
}
