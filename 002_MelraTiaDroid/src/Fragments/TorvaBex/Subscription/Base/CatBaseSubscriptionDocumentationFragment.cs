/*
 * Shows the subscription documentation step: it inflates its layout, fills every label and the
 * continue button from the view model, and wires taps on the two documents, the agreement
 * checkbox, a contact line and the continue button. Tapping a document opens it through the view
 * model. Each resume and each view model property change runs VerifyDocRead, which shows the done
 * icon for documents the view model reports as read and re-applies the checked state. The
 * agreement checkbox can become checked only once the view model says all documents are read. Its
 * state is kept in _checkBoxIsSelected and sent to the view model on every tap.
 */
using System.ComponentModel;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V4.Content.Res;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    /// <summary>
    /// Generic over the concrete documentation view model so derived screens reuse this layout and
    /// logic; T must have a parameterless constructor.
    /// </summary>
    public class CatBaseSubscriptionDocumentationFragment<T> : BaseCatFragment<T>
        where T : CatBaseSubscriptionDocumentationViewModel, new()
    {
        /// <summary>
        /// Passed as the context to ContextCompat.GetDrawable and AnimationUtils.LoadAnimation
        /// whenever this class swaps icons or starts animations.
        /// </summary>
        protected Android.App.Activity Act;

        protected TextView _documentationTitle,
                           _documentationInfo,
                           _documentationGeneralConditions,
                           _documentationPrivacyPolicies,
                           _documentationCheckBoxInfo,
                           _documentationCheckBoxInfo2,
                           _documentationContact,
                           _documentationContact2;

        private TextView _documentationContact3,
                         _documentationIsOnlineText;

           
        protected ImageView _documentationCheckBox,
                            _documentationGeneralConditionsImage,
                            _documentationPrivacyPoliciesImage;

        /// <summary>
        /// True only while the agreement checkbox is shown checked; it is set only by
        /// AgreementsClick, and only when every document has been read, and a second tap clears it.
        /// </summary>
        private bool _checkBoxIsSelected;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // _rootView is assigned before the base call, with attachToRoot false so the container
            // attaches the view itself.
            _rootView = inflater.Inflate(Resource.Layout.fragment_cat_subscription_documentation, container, false) as ViewGroup;

            base.OnCreateView(inflater, container, savedInstanceState);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Re-checks read state each time the screen comes back, so documents marked read in
            // the meantime get their done icon.
            VerifyDocRead();
        }

        public override void DefineViewComponents()    
        {
            base.DefineViewComponents();

            _documentationTitle = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_documentation_title);
            _documentationInfo = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_documentation_info);
            _documentationGeneralConditions = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_documentation_generalconditions);
            _documentationGeneralConditionsImage = _rootView.FindViewById<ImageView>(Resource.Id.fragment_cat_subscription_documentation_generalconditions_image);
            _documentationPrivacyPolicies = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_documentation_privacysecurity);
            _documentationPrivacyPoliciesImage = _rootView.FindViewById<ImageView>(Resource.Id.fragment_cat_subscription_documentation_privacysecurity_image);
            _documentationCheckBox = _rootView.FindViewById<ImageView>(Resource.Id.fragment_cat_subscription_documentation_checkbox);
            _documentationIsOnlineText = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_documentation_isonline_texto);
            _documentationCheckBoxInfo = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_documentation_checkbox_text);
            _documentationCheckBoxInfo2 = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_documentation_checkbox_texto);
            _documentationContact = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_documentation_contact);
            _documentationContact2 = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_documentation_contact2);
            _documentationContact3 = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_documentation_contact3);

            _documentationTitle.Text = ViewModel.DocumentationTitle;
            _documentationInfo.Text = ViewModel.DocumentationInfo;
            _documentationGeneralConditions.Text = ViewModel.DocumentationGeneralConditions;
            _documentationPrivacyPolicies.Text = ViewModel.DocumentationPrivacyPolicies;
            _documentationIsOnlineText.Text = ViewModel.DocumentationIsOnlineText1;
            // The online text has two parts: the plain first part, then a space and the second
            // part appended in bold.
            _documentationIsOnlineText.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.DocumentationIsOnlineText2));
            _documentationCheckBoxInfo.Text = ViewModel.DocumentationCheckBoxInfo;
            _documentationCheckBoxInfo2.Text = ViewModel.DocumentationCheckBoxInfo2;
            // CheckBoxInfo2 is built from three pieces appended in order: plain text, a space plus
            // bold text, then the final plain part.
            _documentationCheckBoxInfo2.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.DocumentationCheckBoxInfoBold));
            _documentationCheckBoxInfo2.Append(ViewModel.DocumentationCheckBoxInfo2Final);
            _documentationContact.Text = ViewModel.DocumentationContact;
            _documentationContact2.Text = ViewModel.DocumentationContact2;
            _documentationContact3.Text = ViewModel.DocumentationContact3;

            ContinueButton.Text = ViewModel.DocumentationConfirmButtonText;

        }

        public override void BindClicks()
        {
            // The label and the icon of each document both open it, so a tap on either has the
            // same effect.
            _documentationGeneralConditions.Click += (sender, e) => DocumentOnClick(CatDocType.GeneralConditions, _documentationGeneralConditionsImage);
            _documentationGeneralConditionsImage.Click += (sender, e) => DocumentOnClick(CatDocType.GeneralConditions, _documentationGeneralConditionsImage);
            _documentationPrivacyPolicies.Click += (sender, e) => DocumentOnClick(CatDocType.PrivacySafety, _documentationPrivacyPoliciesImage);
            _documentationPrivacyPoliciesImage.Click += (sender, e) => DocumentOnClick(CatDocType.PrivacySafety, _documentationPrivacyPoliciesImage);
            _documentationCheckBox.Click += (sender, e) => AgreementsClick();
            // Only the second contact line is tappable; it asks the view model to call support.
            _documentationContact2.Click += (sender, args) => ViewModel.CallSupport();
            ContinueButton.Click += (sender, args) => ViewModel.NavigateNextAsync();
        }

        /// <summary>
        /// Opens the document through the view model and then queries its read state. The icon
        /// isn't changed here; VerifyDocRead updates it on resume or on a property change.
        /// </summary>
        private void DocumentOnClick(CatDocType docType, ImageView view)
        {
            ViewModel.GoToDocumentAsync(docType);
            ViewModel.IsPDFRead(docType);
        }

        /// <summary>
        /// Only moves the UI toward the done state: each read document gets the done icon, a
        /// selected checkbox is redrawn as checked, and once all documents are read both checkbox
        /// texts become fully opaque. Nothing here reverts those changes.
        /// </summary>
        private void VerifyDocRead()
        {
            if (ViewModel.IsPDFRead(CatDocType.GeneralConditions))
            {
                _documentationGeneralConditionsImage.SetImageDrawable(ContextCompat.GetDrawable(Act, Resource.Drawable.cat_documentation_done));
            }

            if (ViewModel.IsPDFRead(CatDocType.PrivacySafety))
            {
                _documentationPrivacyPoliciesImage.SetImageDrawable(ContextCompat.GetDrawable(Act, Resource.Drawable.cat_documentation_done));
            }

            if (_checkBoxIsSelected)
            {
                SetReadCheckBox();
            }
            if (ViewModel.AllDocumentsRead())
            {
                _documentationCheckBoxInfo.Alpha = 1f;
                _documentationCheckBoxInfo2.Alpha = 1f;
            }
        }

        /// <summary>
        /// Toggles the agreement. From unchecked with all documents read, it shakes the checkbox
        /// and marks it. From unchecked with a document unread, it fades out the info text and the
        /// checkbox stays unchecked. From checked, it shows the empty checkbox and dims and
        /// disables the continue button.
        /// </summary>
        private void AgreementsClick()
        {
            if (!_checkBoxIsSelected)
            {
                if (ViewModel.AllDocumentsRead())
                {
                    _documentationCheckBox.StartAnimation(AnimationUtils.LoadAnimation(Act, Resource.Animation.cat_shake));
                    SetReadCheckBox();
                }
                else
                {
                    _documentationInfo.StartAnimation(AnimationUtils.LoadAnimation(Act, Resource.Animation.cat_fadeout));
                }
            }
            else
            {
                _documentationCheckBox.SetImageDrawable(ContextCompat.GetDrawable(Act, Resource.Drawable.cat_generic_checkbox));
                ContinueButton.Alpha = 0.4f;
                ContinueButton.Enabled = false;
            }

            // Example: unchecked with all read gives !false && true = true; unchecked with one
            // unread gives true && false = false; checked gives !true = false whatever the read
            // state.
            _checkBoxIsSelected = !_checkBoxIsSelected && ViewModel.AllDocumentsRead();

            // The new value is sent on every tap, including taps that leave the checkbox
            // unchecked.
            ViewModel.SetUserAgreementAsync(_checkBoxIsSelected);
        }

        /// <summary>
        /// Used by both the checkbox tap and VerifyDocRead: it shows the marked checkbox and makes
        /// the continue button fully opaque, enabled and clickable, the reverse of the checked
        /// branch in AgreementsClick.
        /// </summary>
        private void SetReadCheckBox()
        {
            _documentationCheckBox.SetImageDrawable(ContextCompat.GetDrawable(Act, Resource.Drawable.cat_generic_checkbox_marked));
            _documentationCheckBox.Alpha = 1f;
            ContinueButton.Alpha = 1f;
            ContinueButton.Enabled = true;
            ContinueButton.Clickable = true;
        }

        /// <summary>
        /// Any property change, whatever its name, triggers a full refresh of the read state.
        /// </summary>
        public override void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateContent();
            VerifyDocRead();
        }

        /// <summary>
        /// Empty here; ViewModelPropertyChanged calls it before VerifyDocRead.
        /// </summary>
        public override void UpdateContent()
        {
        }

    }
}
