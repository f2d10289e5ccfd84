/*
 * Shows card campaigns as a list over CardCampaignsViewModel using the CardsCampaigns layout;
 * BindClicks only defers to the base class and adds no bindings of its own.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.OtherComponents;
using Plugin.CurrentActivity;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "CardCampaignsActivity")]
    public class CardCampaignsActivity : BaseListActivity<CardCampaignsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.CardsCampaigns);
            base.OnCreate(bundle);
        }


        public override void BindClicks()
        {
            base.BindClicks();
        }
    }
}
