/*
 * Builds one of three onboarding pages from its position. Page 0 shows an explanatory paragraph
 * and a benefits list, page 1 shows what is required, and page 2 shows two authorization
 * checkboxes and a link. All texts come from the hosting CmdOnBoardingActivity's view model, and
 * bold parts are appended as separate pieces between single spaces. The page-2 checkboxes write
 * their state back to the view model's caches, and the data box also enables or disables the
 * activity's continue button. The position is stored in Arguments, so it is still known when the
 * fragment is rebuilt through the empty constructor.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.OtherComponents.Cmd.Adapters;
using Plugin.CurrentActivity;

namespace MelraTia.Droid.Fragments.Cmd.OnBoarding {
    public class CmdOnBoardingFragment : Fragment  {
        private CmdOnBoardingActivity _act;
        private int _position;
        /// <summary>
        /// The view model's UrlLink, prefixed with the https scheme when it has neither an http nor
        /// an https scheme; it is opened when the ask text is tapped.
        /// </summary>
        private string _urlLink;

        private RecyclerView _benefitsRv;

        /// <summary>
        /// Used both as the scheme prefix that is checked for and as the prefix added to
        /// scheme-less links.
        /// </summary>
        private readonly string _https = "https://";

        /// <summary>
        /// Image views used as checkboxes: the drawable only shows the state, and the state itself
        /// is read from and written to the view model.
        /// </summary>
        private ImageView _authorizationCheckboxSSCGA;
        private ImageView _authorizationCheckboxData;


        /// <summary>
        /// The activity is read again from the host when the view is created, so this fragment has
        /// to be hosted by CmdOnBoardingActivity. Its ViewModel supplies every text on
        /// the page.
        /// </summary>
        public CmdOnBoardingFragment(int position) {
            _position = position;
            _act = CrossCurrentActivity.Current.Activity as CmdOnBoardingActivity;
            Arguments = new Bundle();
            Arguments.PutInt("position", position);
        }

        /// <summary>
        /// Parameterless path: the position then comes only from Arguments in OnCreateView, and
        /// _act from the attached activity.
        /// </summary>
        public CmdOnBoardingFragment() {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            base.OnCreateView(inflater, container, savedInstanceState);
            _act = Activity as CmdOnBoardingActivity;
            // The stored argument takes precedence, and the field is only the default when the key
            // is missing.
            if (Arguments != null) {
                _position = Arguments.GetInt("position", _position);
            }
            // This main layout is returned only for a position other than 0, 1 or 2; each known
            // position replaces it with its own page layout.
            ViewGroup view = inflater.Inflate(Resource.Layout.Fragment_CmdOBPagerMain, container, false) as ViewGroup;
            switch(_position) {
                case 0:
                    view = inflater.Inflate(Resource.Layout.Fragment_CmdOBPagerPage1, container, false) as ViewGroup;
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_1_title_tv).Text= _act.ViewModel.CmdOnBoardingWhatAreSubtitle;
                    // Append keeps what is already in the view, so the paragraph is built piece by
                    // piece: text 1, a space, text 2 made bold by SetLabelAsBold, a space, then
                    // text 3.
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_1_text).Append(_act.ViewModel.CmdOnBoardingWhatAreText1);
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_1_text).Append(" ");
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_1_text).Append(_act.ViewModel.CmdOnBoardingWhatAreText2.SetLabelAsBold());
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_1_text).Append(" ");
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_1_text).Append(_act.ViewModel.CmdOnBoardingWhatAreText3);
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_1_title_offer_tv).Text = _act.ViewModel.CmdOnBoardingOfferSubText;

                     _benefitsRv = view.FindViewById<RecyclerView>(Resource.Id.fragment_cmd_ob_pager_page_1_rv);
                    _benefitsRv.SetAdapter(new CmdOnBoardingBenefitsAdapter(_act.ViewModel.BenefitsList));
                    _benefitsRv.SetLayoutManager(new LinearLayoutManager(Activity));
                    break;
                case 1:
                    view = inflater.Inflate(Resource.Layout.Fragment_CmdOBPagerPage2, container, false) as ViewGroup;
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_title_tv).Text = _act.ViewModel.CmdOnBoardingWhatIsRequiredTitle;
                    // Text is set first and the rest is appended, giving subtitle 1, a space, the
                    // bold required text 2, a space, then subtitle 2. The same bold text 2 appears
                    // again in the body below.
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_subtitle).Text = _act.ViewModel.CmdOnBoardingWhatIsRequiredSubtitle1;
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_subtitle).Append(" ");
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_subtitle).Append(_act.ViewModel.CmdOnBoardingWhatIsRequiredText2.SetLabelAsBold());
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_subtitle).Append(" ");
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_subtitle).Append(_act.ViewModel.CmdOnBoardingWhatIsRequiredSubtitle2);
                    // This view starts with Append instead of Text, so any text the layout already
                    // puts in it stays in front.
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_text_tv).Append(_act.ViewModel.CmdOnBoardingWhatIsRequiredText1);
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_text_tv).Append(" ");
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_text_tv).Append(_act.ViewModel.CmdOnBoardingWhatIsRequiredText2.SetLabelAsBold());
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_text_tv).Append(" ");
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_text_tv).Append(_act.ViewModel.CmdOnBoardingWhatIsRequiredText3);
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_2_text_second_tv).Append(_act.ViewModel.CmdOnBoardingWhatIsRequiredText4);
                    break;
                case 2:
                    view = inflater.Inflate(Resource.Layout.Fragment_CmdOBPagerPage3, container, false) as ViewGroup;
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_3_title_tv).Text = _act.ViewModel.CmdOnBoardingWhyCmdTitle;
                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_3_text).Text = _act.ViewModel.CmdOnBoardingWhyCmdText;

                    TextView authorizationDataTextView = view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_3_authorization_data_tv);
                    TextView authorizationSSCGATextView = view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_3_authorization_sscga_tv);

                    view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_3_authorization_tv).Text = _act.ViewModel.CmdOnBoardingAskCmdHere;
                    _authorizationCheckboxData = view.FindViewById<ImageView>(Resource.Id.fragment_cmd_ob_pager_page_3_authorization_data_iv);
                    _authorizationCheckboxSSCGA = view.FindViewById<ImageView>(Resource.Id.fragment_cmd_ob_pager_page_3_authorization_sscga_iv);
                    // The initial icons mirror the view model's flags, so a page rebuilt after a
                    // toggle shows the stored choice.
                    _authorizationCheckboxData.SetImageDrawable(ContextCompat.GetDrawable(_act, _act.ViewModel.IsDataAuthorizationEnabled ? Resource.Drawable.checked_icon_blue : Resource.Drawable.unchecked_icon_blue));
                    _authorizationCheckboxSSCGA.SetImageDrawable(ContextCompat.GetDrawable(_act, _act.ViewModel.IsSSCGAEnabled ? Resource.Drawable.checked_icon_blue : Resource.Drawable.unchecked_icon_blue));

                    // JustificationMode exists only from API level 26, so older devices keep the
                    // default alignment.
                    if ((int)Build.VERSION.SdkInt >= 26) {
                        authorizationDataTextView.JustificationMode = JustificationMode.InterWord;
                        authorizationSSCGATextView.JustificationMode = JustificationMode.InterWord;
                    }
                    authorizationDataTextView.Text = _act.ViewModel.CmdOnBoardingDataAuthorizationText;
                    authorizationSSCGATextView.Text = _act.ViewModel.CmdOnBoardingSSAuthorizationText;
                    authorizationSSCGATextView.Append(" ");
                    authorizationSSCGATextView.Append(_act.ViewModel.CmdOnBoardingSSAuthorizationTextBold.SetLabelAsBold());

                    // Acts as a toggle, with the branch chosen by the flag as read at click time.
                    // Unchecking stores false and disables the continue button, dimming it to 40%
                    // opacity. Checking plays the alpha_changer animation, stores true and
                    // restores the button to full opacity. In this file only this box changes the
                    // continue button.
                    _authorizationCheckboxData.Click += (sender, args) => {
                        if(_act.ViewModel.IsDataAuthorizationEnabled) {
                            _authorizationCheckboxData.SetImageDrawable(ContextCompat.GetDrawable(_act, Resource.Drawable.unchecked_icon_blue));
                            _act.ViewModel.UpdateDataAuthorizationStatusCache(false);
                            _act._continueButton.Enabled = false;
                            _act._continueButton.Alpha = 0.4f;
                        } else {
                            _authorizationCheckboxData.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(_act, Resource.Animation.alpha_changer));
                            _authorizationCheckboxData.SetImageDrawable(ContextCompat.GetDrawable(_act, Resource.Drawable.checked_icon_blue));
                            _act.ViewModel.UpdateDataAuthorizationStatusCache(true);
                            _act._continueButton.Enabled = true;
                            _act._continueButton.Alpha = 1;
                        }
                    };

                    // Same toggle for the SSCGA authorization, except that it never touches the
                    // continue button.
                    _authorizationCheckboxSSCGA.Click += (sender, args) => {
                        if(_act.ViewModel.IsSSCGAEnabled) {
                            _authorizationCheckboxSSCGA.SetImageDrawable(ContextCompat.GetDrawable(_act, Resource.Drawable.unchecked_icon_blue));
                            _act.ViewModel.UpdateSSAuthorizationStatusCache(false);
                        } else {
                            _authorizationCheckboxSSCGA.StartAnimation(Android.Views.Animations.AnimationUtils.LoadAnimation(_act, Resource.Animation.alpha_changer));
                            _authorizationCheckboxSSCGA.SetImageDrawable(ContextCompat.GetDrawable(_act, Resource.Drawable.checked_icon_blue));
                            _act.ViewModel.UpdateSSAuthorizationStatusCache(true);
                        }
                    };
                    // Looks up the same view as above and sets the same text again; its click
                    // handler is attached below.
                    TextView askTextView = view.FindViewById<TextView>(Resource.Id.fragment_cmd_ob_pager_page_3_authorization_tv);
                    askTextView.Text = _act.ViewModel.CmdOnBoardingAskCmdHere;
                    _urlLink = _act.ViewModel.UrlLink;
                    if(!_urlLink.StartsWith("http://") && !_urlLink.StartsWith(_https)) {
                        _urlLink = _https + _urlLink;
                    }

                    // On a tap, the view model first gets a TextClickAction that opens _urlLink
                    // with an ACTION_VIEW intent, and then AskCmdKeyClickAlert is called, so
                    // whether and when the link opens is decided by the view model. The host is
                    // read from Context at click time rather than from _act.
                    askTextView.Click += (sender, args) => {
                        (this.Context as CmdOnBoardingActivity).ViewModel.TextClickAction = () => {
                            Intent link = new Intent(Intent.ActionView, Android.Net.Uri.Parse(_urlLink));
                            StartActivity(link);
                        };
                        (this.Context as CmdOnBoardingActivity).ViewModel.AskCmdKeyClickAlert();
                    };
                    break;
            }
            return view;
        }
    }
}
