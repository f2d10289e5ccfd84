/*
 * Fills a vertical LinearLayout with one row per entry of the view model's data list whenever the
 * view model raises its update event. The base activity type is closed over a BrilaTia view model,
 * and OnCreate subscribes the rebuild before the base runs its own creation. Each rebuild makes a
 * new GenericAdapter and asks it for every row in turn, rather than reusing views, and does the
 * view work on the UI thread. The three template overrides are empty.
 */
using System;

using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.Helpers;
using AlriTo.Core.ViewModel;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities
{
	/// <summary>
	/// Preserve(AllMembers) keeps the linker from stripping members of this class.
	/// </summary>
	[Preserve(AllMembers = true)]
    public class BaseFormActivity<T> : BaseViewModelActivity<T> where T : BrilaTia, new()
    {

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // The handler is attached before base.OnCreate, so an update raised at any point from
            // base creation onwards reaches BuildListView.
            ViewModel.UpdateViewEvent += BuildListView;
            // AdjustResize shrinks the window when the keyboard opens, so lower form rows stay
            // reachable.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            base.OnCreate(bundle);

        }

        /// <summary>
        /// The adapter is built on the calling thread; only the view changes are posted to the UI
        /// thread.
        /// </summary>
        void BuildListView()
        {
            var adapter = new GenericAdapter(this, ViewModel.DataList);

            var listView = FindViewById<LinearLayout>(Resource.Id.GenericFormListView);

            RunOnUiThread(() =>
            {
                // Clearing first means each rebuild replaces the old rows instead of appending to
                // them.
                listView.RemoveAllViews();
                try
                {
                    for (int i = 0; i < adapter.Count; i++)
                    {
                        // A null convertView makes the adapter inflate a fresh row every time.
                        var item = adapter.GetView(i, null, null);
                        // Each row's id is its position, so row 2 gets id 2.
                        item.Id = i;
                        item.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                        listView.AddView(item);
                    }
                }
                catch (Exception e)
                {
                    // A failing row is only logged, which stops the loop: rows added before it
                    // stay, and later rows are not built.
                    System.Diagnostics.Debug.WriteLine(e.Message);
                }
            });
        }

        public override void DefineViewComponents()
        {
            //Not used
        }

        public override void UpdateContent()
        {
            //Not used
        }

        public override void BindClicks()
        {
            //Not used
        }
    }
}
