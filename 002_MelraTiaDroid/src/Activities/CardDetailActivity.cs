/*
 * A card detail list screen. Besides the base click bindings, it binds the statements button to
 * the view model's OperationsButton, so that button's behaviour comes from the view model.
 */
using Android.App;
using Android.OS;
using MelraTia.App;
using MelraTia.Droid.OtherComponents;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "CardDetailActivity")]
    public class CardDetailActivity : BaseListActivity<CardDetailViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.CardDetailPage);
            base.OnCreate(bundle);
        }

        public override void BindClicks()
        {
            base.BindClicks();

            ComponentBinder.Bind(FindViewById<Android.Widget.Button>(Resource.Id.btn_go_to_statements), ViewModel.OperationsButton, null);

        }
    }
}
