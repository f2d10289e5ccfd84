/*
 * Shows the teens list, or in its place an error panel with explanatory text and three links when
 * there is no data. The view is populated when the view model raises a DataList property change,
 * which is handled on the UI thread. Link clicks ask the view model to open an alert or the agency
 * map. The view model is handed two actions that open the app and GR8 links through an ACTION_VIEW
 * intent.
 */
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex;
using MelraTia.Droid.Helpers;
using Android.Support.Constraints;
using System;

namespace MelraTia.Droid.Activities.TorvaBex
{
    [Activity(Label = "CatTeensListActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTeensListActivity : BaseListActivity<CatTeensListViewModel>
    {
        private TextView _teensListToolbarTitle;
        private TextView _teensListErrorInfoBold;
        private TextView _teensListErrorInfo;
        private TextView _teensListErrorInfo2;
        private TextView _teensListErrorInfo3;
        private TextView _teensListErrorInfo4;
        private TextView _teensListErrorLink;
        private TextView _teensListErrorLink2;
        private TextView _teensListErrorLink3;
        private Button _teensListToolbarBack;
        private ListView _teensListView;
        private ConstraintLayout _teensListErrorLayout;


        /// <summary>
        /// The link fields wired below are assigned in DefineViewComponents, so this wiring relies
        /// on base.OnCreate having run it after the layout was set.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cat_activity_teens_list);
            base.OnCreate(savedInstanceState);

            _teensListErrorLink2.Click += (sender, args) => { ViewModel.GoToAgencyMap(); };
            _teensListErrorLink.Click += AppTvClick;
            _teensListErrorLink3.Click += Gr8TvClick;
            // These actions let the view model call back into the activity to start the link
            // intents.
            ViewModel.AppLinkAction = new Action(OpenAppURL);
            ViewModel.GR8LinkAction = new Action(OpenGR8URL);
        }

        public override void DefineViewComponents()
        {
            _teensListToolbarTitle = FindViewById<TextView>(Resource.Id.cat_teens_list_toolbar_title);
            _teensListToolbarBack = FindViewById<Button>(Resource.Id.cat_teens_list_toolbar_back);
            _teensListView = FindViewById<ListView>(Resource.Id.catTeensListView);
            _teensListErrorLayout = FindViewById<ConstraintLayout>(Resource.Id.cat_teens_list_error_layout);
            _teensListErrorInfoBold = FindViewById<TextView>(Resource.Id.catTeensListErrorInfoBold);
            _teensListErrorInfo2 = FindViewById<TextView>(Resource.Id.catTeensListErrorInfo2);
            _teensListErrorInfo3 = FindViewById<TextView>(Resource.Id.catTeensListErrorInfo3);
            _teensListErrorLink = FindViewById<TextView>(Resource.Id.catTeensListErrorLink);
            _teensListErrorLink2 = FindViewById<TextView>(Resource.Id.catTeensListErrorLink2);
            _teensListErrorLink3 = FindViewById<TextView>(Resource.Id.catTeensListErrorLink3);
            SetupView();
        }

        private void SetupView()
        {
            _teensListToolbarTitle.Text = ViewModel.Title;
            _teensListToolbarBack.Click += (sender, args) => { ViewModel.GoBack(); };
        }

        /// <summary>
        /// Reacts only to DataList changes and marshals the update onto the UI thread, since view
        /// changes must happen there.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DataList")
            {
                RunOnUiThread(() =>
                {
                    // A null DataList or an empty List counts as no data and shows the error panel
                    // in place of the list.
                    if (ViewModel.DataList == null || ViewModel.DataList.List.Count == 0)
                    {
                        _teensListView.Visibility = ViewStates.Gone;
                        _teensListErrorLayout.Visibility = ViewStates.Visible;
                        _teensListErrorInfo2.Text = ViewModel.TeensListInfo2;
                        _teensListErrorInfo3.Text = ViewModel.TeensListInfo3;
                        _teensListErrorLink.Text = ViewModel.TeensListLink;
                        _teensListErrorLink3.Text = ViewModel.TeensListLink3;

                        // The bold part and the plain info each get a leading space before they
                        // are joined, so the shown text starts with a space.
                        var spannableInfo = new SpannableStringBuilder();
                        spannableInfo.Append(SpannableStringHelper.SetLabelAsBold($" {ViewModel.TeensListInfoBold}"));
                        spannableInfo.Append($" {ViewModel.TeensListInfo}");
                        _teensListErrorInfoBold.TextFormatted = spannableInfo;

                        var spannableData2 = new SpannableStringBuilder();

                        spannableData2.Append(ViewModel.TeensListLink2 ?? "");

                        // Colours only the last character of TeensListLink2 black; for a
                        // one-character string that is the whole string.
                        spannableData2.SetSpan(new ForegroundColorSpan(new Color(000, 000, 000)), ViewModel.TeensListLink2.Length - 1,
                            ViewModel.TeensListLink2.Length, SpanTypes.ExclusiveExclusive);

                        _teensListErrorLink2.TextFormatted = spannableData2;
                    }
                    else
                    {
                        _teensListView.Visibility = ViewStates.Visible;
                        _teensListErrorLayout.Visibility = ViewStates.Gone;
                    }
                });
            }
        }

        /// <summary>
        /// Clicks only ask the view model to show an alert; the URL is opened solely through the
        /// actions set in OnCreate.
        /// </summary>
        private void AppTvClick(object sender, System.EventArgs e)
        {
            ViewModel.OpenAppLinkAlert();
        }

        private void Gr8TvClick(object sender, System.EventArgs e)
        {
            ViewModel.OpenGR8LinkAlert();
        }

        /// <summary>
        /// Parses the view model's link into a URI and starts an ACTION_VIEW intent for it.
        /// </summary>
        private void OpenAppURL()
        {
            StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(ViewModel.TeensListAppLink)));
        }
        private void OpenGR8URL()
        {
            StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(ViewModel.TeensListGR8Link)));
        }

        /// <summary>
        /// Refreshes the title and subscribes to PropertyChanged so DataList changes reach the
        /// handler above.
        /// </summary>
        public override void UpdateContent()
        {
            SetupView();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }


    }
}
