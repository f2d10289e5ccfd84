/*
 * Builds one of three onboarding pages for MpOnBoardingActivity from its position. Page 0 is an
 * animated what-is page, page 1 an animated how-it-works page, and page 2 a checklist page with a
 * contact number, three document links and a confirmation checkbox. Texts come from the activity's
 * view model, and the checklist actions call into that view model or into the activity. The
 * position is stored in Arguments, and the activity falls back to the attached one when the empty
 * constructor was used.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Droid.Activities.MyProject;
using MelraTia.Droid.Helpers;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request.Target;
using Android.Support.V4.Content;
using Android.Support.V4.Content.Res;
using MelraTia.Droid.Adapters.MyProject;

namespace MelraTia.Droid.Fragments.MyProject {
    public class MpOnBoardingFragment : Fragment {
        private MpOnBoardingActivity _act;
        private int _position;
        /// <summary>
        /// Set only on the checklist page; the user's taps on it drive the activity's continue
        /// button.
        /// </summary>
        private CheckBox _checkBox;
        private TextView _pdf1;
        private TextView _pdf2;
        private TextView _pdf3;
        private TextView _contactText;
        private ImageView _gif1;
        private ImageView _gif2;

        /// <summary>
        /// Parameterless path: the position then comes from Arguments, and the activity from
        /// Activity, in OnCreateView.
        /// </summary>
        public MpOnBoardingFragment() {
        }

        /// <summary>
        /// The activity is passed in directly rather than looked up, and Arguments keeps the
        /// position for later rebuilds.
        /// </summary>
        public MpOnBoardingFragment(int position, MpOnBoardingActivity act) {
            _position = position;
            _act = act;
            Arguments = new Bundle();
            Arguments.PutInt("position", position);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            base.OnCreateView(inflater, container, savedInstanceState);
            if(Arguments != null) {
                _position = Arguments.GetInt("position", _position);
            }
            if(_act == null) {
                _act = Activity as MpOnBoardingActivity;
            }

            // Inflated on every call, but returned only for a position other than 0, 1 or 2.
            ViewGroup view = inflater.Inflate(Resource.Layout.Fragment_MpOBPagerMain, container, false) as ViewGroup;
            switch(_position) {
                case 0:
                    return InflatePageOne(inflater, container);
                case 1:
                    return InflatePageTwo(inflater, container);
                case 2:
                    return InflatePageThree(inflater, container);
                default:
                    return view;
            }
        }


        private ViewGroup InflatePageOne(LayoutInflater inflater, ViewGroup container) {
            ViewGroup view = inflater.Inflate(Resource.Layout.Fragment_MpOBPagerPageGif, container, false) as ViewGroup;
            // All three pages fill the view with this same id from OnBoardingTitle.
            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_gif_title_tv).Text = _act.ViewModel.OnBoardingTitle;
            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_whatis_subtitle_tv).Text = _act.ViewModel.OnBoardingWhatIsSubtitle;
            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_whatis_text_tv).Text = _act.ViewModel.OnBoardingWhatIsText;

            _gif1 = view.FindViewById<ImageView>(Resource.Id.mp_ob_pager_whatis_iv);
            // A GlideDrawableImageViewTarget with -1 loops the animation without end.
            Glide.With(this).Load(Resource.Drawable.op_what_is).Into(new GlideDrawableImageViewTarget(_gif1, -1));
            return view;
        }

        private ViewGroup InflatePageTwo(LayoutInflater inflater, ViewGroup container) {
            ViewGroup view = inflater.Inflate(Resource.Layout.Fragment_MpOBPagerPageHowItWorks, container, false) as ViewGroup;
            // Reuses the title, subtitle and text view ids of page one, but with a different
            // layout and different texts.
            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_gif_title_tv).Text = _act.ViewModel.OnBoardingTitle;
            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_whatis_subtitle_tv).Text = _act.ViewModel.OnBoardingHowItWorksSubtitle;
            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_whatis_text_tv).Text = _act.ViewModel.OnBoardingHowItWorksText;

            _gif2 = view.FindViewById<ImageView>(Resource.Id.mp_ob_pager_hiw_iv);
            Glide.With(this).Load(Resource.Drawable.op_how_it_works).Into(new GlideDrawableImageViewTarget(_gif2, -1));
            return view;
        }

        private ViewGroup InflatePageThree(LayoutInflater inflater, ViewGroup container) {
            ViewGroup view = inflater.Inflate(Resource.Layout.Fragment_MpOBPagerPageChecklist, container, false) as ViewGroup;
            _checkBox = view.FindViewById<CheckBox>(Resource.Id.mp_ob_pager_checklist_checkbox);

            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_gif_title_tv).Text = _act.ViewModel.OnBoardingTitle;
            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_whatis_subtitle_tv).Text = _act.ViewModel.OnBoardingDocumentationSubtitle;
            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_checklist_text_tv).Text = _act.ViewModel.OnBoardingDocumentationText;
            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_checklist_call_title_tv).Text = _act.ViewModel.OnBoardingContactInfoText;
            view.FindViewById<TextView>(Resource.Id.mp_ob_pager_checklist_call_text_tv).Text = _act.ViewModel.OnBoardingScheduleText;
            _contactText = view.FindViewById<TextView>(Resource.Id.mp_ob_pager_checklist_call_number_tv);
            _contactText.Text = _act.ViewModel.OnBoardingContactInfoNumberText;

            // Tapping the number passes both the displayed text and PhoneNumber to DoPhoneCall,
            // which decides what is dialled.
            _contactText.Click += (sender, args) => {
                _act.ViewModel.DeviceService.DoPhoneCall(_act.ViewModel.OnBoardingContactInfoNumberText, _act.ViewModel.PhoneNumber);
            };

            // Click fires only on user taps, so setting Checked to false below does not call
            // EnableContinueButton. Each rebuild of the page therefore starts the box unchecked
            // without telling the activity.
            _checkBox.Click += (sender, e) => {
                _act.EnableContinueButton(_checkBox.Checked);
            };

            _checkBox.Checked = false;
            _pdf1 = view.FindViewById<TextView>(Resource.Id.mp_ob_pager_checklist_pdf1);
            _pdf1.Text = _act.ViewModel.OnBoardingDocumentationOne;
            // Each link opens its document through GoToDocument, with FIRST, SECOND and THIRD
            // matching pdf1 to pdf3.
            _pdf1.Click += (sender, e) => {
                _act.ViewModel.GoToDocument(MpObDocType.FIRST);
            };

            _pdf2 = view.FindViewById<TextView>(Resource.Id.mp_ob_pager_checklist_pdf2);
            _pdf2.Text = _act.ViewModel.OnBoardingDocumentationTwo;
            _pdf2.Click += (sender, e) => {
                _act.ViewModel.GoToDocument(MpObDocType.SECOND);
            };

            _pdf3 = view.FindViewById<TextView>(Resource.Id.mp_ob_pager_checklist_pdf3);
            _pdf3.Text = _act.ViewModel.OnBoardingDocumentationThree;
            _pdf3.Click += (sender, e) => {
                _act.ViewModel.GoToDocument(MpObDocType.THIRD);
            };

            return view;
        }
    }
}
