/*
 * Shows ViewModel.DataList in the ListViewId list and rebuilds the adapter each time the view
 * model raises UpdateViewEvent.
 */
using System;
using System.Diagnostics;
using Android.App;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "BaseListActivity")]
    public class BaseListActivity<T> : BaseViewModelActivity<T> where T : BrilaTia, new()
    {
        public ListView ListView { get; set; }

        protected override void OnCreate(global::Android.OS.Bundle bundle)
        {
            // Subscribed before base.OnCreate, so an update raised during ViewDidLoad already
            // reaches the list.
            ViewModel.UpdateViewEvent += SetAdapter;
            Window.SetSoftInputMode(SoftInput.StateHidden);
            base.OnCreate(bundle);
        }

        void SetAdapter()
        {
            // Updates run on the UI thread. Any exception while building the adapter is written to
            // debug output and swallowed.
            RunOnUiThread(() =>
            {
                try
                {
                    var genericAdapter = new GenericAdapter(this, ViewModel.DataList);
                    ListView = FindViewById<ListView>(Resource.Id.ListViewId);

                    // Lets views inside the rows take focus, for example editable fields.
                    ListView.DescendantFocusability = DescendantFocusability.AfterDescendants;
                    ListView.Adapter = genericAdapter;

                    genericAdapter.NotifyDataSetChanged();
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e.Message);
                }
            });
        }

        /// <summary>
        /// Empty hooks, so list screens need only a layout and a view model.
        /// </summary>
        public override void DefineViewComponents()
        {
        }

        public override void UpdateContent()
        {
        }

        public override void BindClicks()
        {
        }
    }
}
