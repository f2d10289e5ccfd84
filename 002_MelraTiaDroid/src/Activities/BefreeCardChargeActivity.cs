/*
 * A form screen for charging a card. It loads the ChargeCardPage layout, which other card form
 * screens also use, and on top of the base click bindings it wires the confirm button to the view
 * model's service call.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using AlriTo.Core.Utils;
using MelraTia.Core.ContentLoader;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.OtherComponents;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "BefreeCardChargeActivity")]
    public class BefreeCardChargeActivity : BaseFormActivity<CardBefreeChargeViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.ChargeCardPage);
            base.OnCreate(bundle);
        }

        public override void BindClicks()
        {
            // Base bindings come first; the confirm button is bound after them.
            base.BindClicks();

            ComponentBinder.Bind(FindViewById<Button>(Resource.Id.btn_confirm), ViewModel.CallServiceButton, null);
        }
    }
}
