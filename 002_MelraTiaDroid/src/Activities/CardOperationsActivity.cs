/*
 * Lists card operations over CardOperationsViewModel, setting the CardsOptionsPage layout before
 * the base list setup runs.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "CardOperationsActivity")]
    public class CardOperationsActivity : BaseListActivity<CardOperationsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.CardsOptionsPage);
            base.OnCreate(bundle);
        }
    }
}
