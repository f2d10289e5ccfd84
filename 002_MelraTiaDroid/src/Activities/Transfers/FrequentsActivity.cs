/*
 * List screen for frequents driven by FrequentViewModel. It sets the fixed-button list layout
 * before base.OnCreate and leaves the rest of the setup to the base class.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;

using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Droid.Fragments;
using MelraTia.Droid.Utils;


namespace MelraTia.Droid.Activities.Transfers
{
    [Activity(Label = "FrequentsActivity")]
    public class FrequentsActivity : BaseListActivity<FrequentViewModel>
    {

        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Droid.Resource.Layout.Fragment_Fixed_Button_List);
            base.OnCreate(bundle);
        }
    }
}
