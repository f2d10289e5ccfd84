/*
 * Name-change screen on the name base that, on its first resume, fills the input with the cached
 * goal's name and puts the cursor at its end.
 */
using Android.App;
using Android.OS;
using MelraTia.Droid.Activities.MyProject.Base;
using MelraTia.App;
using MelraTia.Core.ViewModels.MyProject.MpName;

namespace MelraTia.Droid.Activities.MyProject.MpName
{
    [Activity(Label = "MpChangeNameActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpChangeNameActivity : MpBaseNameActivity<MpChangeNameViewModel>
    {
        /// <summary>
        /// True once the input has been filled, or from the start when the activity is recreated
        /// from saved state, so the cached name never overwrites what the input held.
        /// </summary>
        private bool _namePrefilled;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _namePrefilled = savedInstanceState != null;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The null-conditional chain yields null when the instance, the cache or the goal is
            // missing, and the check below then skips the prefill.
            var defaultValue = EvreTor.Instance?.GoalCache?.Goal?.Name;
            if (!_namePrefilled && !string.IsNullOrEmpty(defaultValue))
            {
                // Runs only once, so a returning user's edits are kept.
                _namePrefilled = true;
                _editText.Text = defaultValue;
                _editText.SetSelection(_editText.Text.Length);
            }
        }
    }
}
