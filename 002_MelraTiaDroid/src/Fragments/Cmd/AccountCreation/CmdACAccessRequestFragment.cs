/*
 * Drives the employer step of account creation, in which the user gives an employer name and a tax
 * number. The two edit texts, the view model's EmployerData and a shared employer cache are kept
 * in step, and the continue button is enabled only when the view model reports the required
 * fields. UpdateContent fills the fields from the cache when it holds a name, and otherwise from
 * EmployerData. An optional picker dialog lists employers through an adapter: its confirm button
 * copies EmployerData into the fields and its cancel button clears EmployerData. The back button
 * lives on the host activity, so its handler is added in BindClicks and removed in OnDestroyView.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Fragments.Cmd.Base;
using MelraTia.Droid.OtherComponents.Cmd;
using DorroVan;
using Android.Support.V4.Content;
using MelraTia.App;
using Android.App;
using System;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation
{
    /// <summary>
    /// Access request fragment.
    /// </summary>
    public class CmdACAccessRequestFragment : BaseCmdFragment<CmdACAccessRequestViewModel>
    {
        /// <summary>
        /// The act.
        /// </summary>
        private CmdAccountCreationActivity _act;

        /// <summary>
        /// The continue button.
        /// </summary>
        private Button _continueButton;

        /// <summary>
        /// The sub description.
        /// </summary>
        private TextView _subDescription;

        /// <summary>
        /// The user profession message.
        /// </summary>
        private TextView _userProfessionMsg;

        /// <summary>
        /// The user profession link.
        /// </summary>
        private TextView _userProfessionLink;

        /// <summary>
        /// The required message.
        /// </summary>
        private TextView _requiredMsg;
        
        private TextView _titleTV;

        private TextView _confirmButton;
        private TextView _cancelButton;

        /// <summary>
        /// The user name edit text.
        /// </summary>
        private EditText _userNameEditText;

        /// <summary>
        /// The user nipc edit text.
        /// </summary>
        private EditText _userNIPCEditText;

        /// <summary>
        /// The constraint layoutfrag bottom.
        /// </summary>
        private ConstraintLayout _constraintLayoutfragBottom;

        private CmdEmployeerPickerAdapter _adapter;

        private RecyclerView _recycler;
        private View _header;

        /// <summary>
        /// Negative direction for RecyclerView.CanScrollVertically, which asks whether the list can
        /// still scroll upward.
        /// </summary>
        private const int SCROLL_DIRECTION_UP = -1;


        /// <summary>
        /// Non-null only while a picker dialog exists; ShowPopUp uses it to refuse a second dialog
        /// and DismissPopup resets it.
        /// </summary>
        private Dialog _employerDialog;

        /// <summary>
        /// Raises the create event.
        /// </summary>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Later members use _act without a null check, so this fragment relies on being hosted
            // by CmdAccountCreationActivity.
            _act = Activity as CmdAccountCreationActivity;
        }

        /// <summary>
        /// Creates the view.
        /// </summary>
        /// <returns>The create view.</returns>
        /// <param name="inflater">Inflater.</param>
        /// <param name="container">Container.</param>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The layout is assigned to the shared _rootView field before the base call, so that
            // field already holds this layout when the base method runs.
            _rootView = inflater.Inflate(Resource.Layout.fragment_cmd_ac_access_request, container, false) as ViewGroup;
            base.OnCreateView(inflater, container, savedInstanceState);

            return _rootView;
        }

        /// <summary>
        /// Raises the resume event.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            UpdateContent();
        }

        public override void OnDestroyView()
        {
            // The back button belongs to the activity and outlives this view, so without this
            // removal it would keep calling into a destroyed view.
            _act._backButton1.Click -= BackButton1Click;
            base.OnDestroyView();
        }

        private void BackButton1Click(object sender, EventArgs e)
        {
            // Leaving by the back button still saves whatever is typed into EmployerData and the
            // cache.
            UpdateTextViews();
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            _continueButton = _rootView.FindViewById<Button>(Resource.Id.buttonContinue);
            _subDescription = _rootView.FindViewById<TextView>(Resource.Id.cmdSubtleDescription);
            _userProfessionMsg = _rootView.FindViewById<TextView>(Resource.Id.cmdUserProfessionIs);
            _userProfessionLink = _rootView.FindViewById<TextView>(Resource.Id.cmdAccountCreationSelectJob);
            _requiredMsg = _rootView.FindViewById<TextView>(Resource.Id.cmdRequiredMessage);
            _userNameEditText = _rootView.FindViewById<EditText>(Resource.Id.cmdeditTextUserNameCreation);
            _userNIPCEditText = _rootView.FindViewById<EditText>(Resource.Id.cmdeditTextUserNIPCCreation);
            _constraintLayoutfragBottom = _rootView.FindViewById<ConstraintLayout>(Resource.Id.constraintLayoutfragBottom);

            _subDescription.Text = ViewModel.CmdARInfoText;
            _userProfessionMsg.Text = ViewModel.CmdARProfessionText;
            _requiredMsg.Text = ViewModel.CmdARDisclaimerText;
            _continueButton.Text = ViewModel.CmdARContinueButtonText;
            _userNIPCEditText.Hint = ViewModel.CmdARNIPCPlaceholderText;
        }

        /// <summary>
        /// Binds the clicks.
        /// </summary>
        public override void BindClicks()
        {
            _continueButton.Click += delegate
            {
                UpdateTextViews();
                // UpdateTextViews runs first so EmployerData and the cache hold the latest typed
                // values before navigation starts; the task is not awaited.
                ViewModel.NavigateNextAsync();
            };

            // Removing before adding keeps a single subscription if BindClicks runs again;
            // removing a handler that is not attached does nothing.
            _act._backButton1.Click -= BackButton1Click;
            _act._backButton1.Click += BackButton1Click;

            _userProfessionLink.Click += delegate
            {
                ViewModel.GoToCmdSelectProfession();
            };

            // Tapping the empty bottom area dismisses the keyboard for whichever field has it.
            _constraintLayoutfragBottom.Click += (sender, e) =>
            {
                _act.HideKeyboardForEditText(_act, _userNameEditText);
                _act.HideKeyboardForEditText(_act, _userNIPCEditText);
            };            

            // Setting the field's Text in code, as UpdateContent and the confirm button do, also
            // raises this event.
            _userNIPCEditText.TextChanged += UserNIPCEditTextTextChanged;
        }

        /// <summary>
        /// Users the nipc edit text text changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="nipcText">Nipc text.</param>
        private void UserNIPCEditTextTextChanged(object sender, TextChangedEventArgs nipcText)
        {
            // Empty text never overwrites TaxNumber, so clearing the field leaves the previous
            // number in EmployerData.
            if (!string.IsNullOrEmpty(nipcText.Text.ToString()))
            {
                ViewModel.EmployerData.TaxNumber = nipcText.Text.ToString();  
            }
            UpdateTextViews();
            CheckActivateButton();
        }

        public override void UpdateContent()
        {
            // The cache takes precedence: a non-empty cached name fills both fields from the
            // cache. Otherwise the fields come from EmployerData, or are emptied when it is null,
            // and the cache is refreshed from it.
            ViewModel.UpdateProfession();
            _userProfessionLink.Text = ViewModel.CmdARProfessionButtonText;
            _userNameEditText.Hint = ViewModel.CmdARNamePlaceholderText;

            if (!string.IsNullOrEmpty(EvreTor.Instance.CmdCache.EmployerName))
            {
                _userNameEditText.Text = EvreTor.Instance.CmdCache.EmployerName;
                _userNIPCEditText.Text = EvreTor.Instance.CmdCache.EmployerTaxNumber;
            }
            else
            {
                _userNameEditText.Text = ViewModel.EmployerData == null ? string.Empty : ViewModel.EmployerData.Name;
                _userNIPCEditText.Text = ViewModel.EmployerData == null ? string.Empty : ViewModel.EmployerData.TaxNumber;
                ViewModel.UpdateEmployerCache();
            }

            CheckActivateButton();
        }

        /// <summary>
        /// Updates the text views.
        /// </summary>
        private void UpdateTextViews()
        {
            // Both fields must be non-empty to be copied. For example, name "A" with an empty
            // number leaves EmployerData unchanged, but the cache is still refreshed from it.
            if (!string.IsNullOrEmpty(_userNameEditText.Text) && !string.IsNullOrEmpty(_userNIPCEditText.Text))
            {
                ViewModel.EmployerData.Name = _userNameEditText.Text;
                ViewModel.EmployerData.TaxNumber = _userNIPCEditText.Text;
            }

            ViewModel.UpdateEmployerCache();
            CheckActivateButton();
        }

        /// <summary>
        /// Checks the activate button.
        /// </summary>
        private void CheckActivateButton()
        {
            // The button is dimmed to 0.4 alpha whenever HasRequiredFields is false.
            _continueButton.Enabled = ViewModel.HasRequiredFields();
            _continueButton.Alpha = ViewModel.HasRequiredFields() ? 1 : 0.4f;

            // The tax number turns dark red when VMValidations.IsValidNif rejects it, whether or
            // not the button is enabled.
            var res = VMValidations.IsValidNif(_userNIPCEditText.Text) ? Resource.Color.secondaryText : Resource.Color.darkRed;
            _userNIPCEditText.SetTextColor(new Color(ContextCompat.GetColor(_userNIPCEditText.Context, res)));
        }

        public void RecyclerViewScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // Raises the popup header only while the list is scrolled away from its top, giving it
            // a shadow over the rows.
            _header.Elevation = _recycler.CanScrollVertically(SCROLL_DIRECTION_UP) ? 10 : 0;
        }

        public void ShowPopUp()
        {
            // Returns early while a dialog exists, so repeated calls never stack dialogs.
            if (_employerDialog != null)
                return;

            _employerDialog = new Dialog(_act, Resource.Style.CMDDialog);
            _employerDialog.SetContentView(Resource.Layout.popup_cmd_employer_picker);
            _employerDialog.Window.SetDimAmount(0.3f);
            _employerDialog.Window.AddFlags(WindowManagerFlags.DimBehind);
            // Both sizes come from the screen width. On a 1080-pixel-wide screen this gives 972 by
            // 1026 pixels.
            int width = (int)(Resources.DisplayMetrics.WidthPixels * 0.9f);
            int height = (int)(Resources.DisplayMetrics.WidthPixels * 0.95f);
            _employerDialog.Window.SetLayout(width, height);
            _employerDialog.Window.SetElevation(0.5f);
            _employerDialog.Window.SetGravity(GravityFlags.Center);


            _titleTV = _employerDialog.FindViewById<TextView>(Resource.Id.cmdChooseEmployeerPopUp_title);
            _recycler = _employerDialog.FindViewById<RecyclerView>(Resource.Id.cmdChooseEmployeerPopUp_recyclerView);
            _confirmButton = _employerDialog.FindViewById<TextView>(Resource.Id.cmdChooseEmployeerPopUp_chooseButton);
            _cancelButton = _employerDialog.FindViewById<TextView>(Resource.Id.cmdChooseEmployeerPopUp_cancelButton);
            _header = _employerDialog.FindViewById<View>(Resource.Id.cmd_employer_picker_popup_header);

            // The adapter gets the view model and this fragment; UpdateData later reads it back
            // from the recycler.
            _recycler.SetAdapter(new CmdEmployeerPickerAdapter(ViewModel, this));
            _recycler.SetLayoutManager(new LinearLayoutManager(Activity));
            _titleTV.Text = ViewModel.CmdPopUpEmployerTitle;
            _confirmButton.Text = ViewModel.CmdPopUpEmployerChooseButtonText;
            _cancelButton.Text = ViewModel.CmdPopUpEmployerCancelButtonText;

            // Confirm refreshes the cache from EmployerData, copies EmployerData into the fields
            // and reruns UpdateContent before closing.
            _confirmButton.Click += (sender, e) =>
            {
                ViewModel.UpdateEmployerCache();
                _userNameEditText.Text = ViewModel.EmployerData.Name;
                _userNIPCEditText.Text = ViewModel.EmployerData.TaxNumber;
                UpdateContent();
                DismissPopup();
            };

            // Cancel clears EmployerData but leaves the fields and the cache as they were.
            _cancelButton.Click += (sender, e) =>
            {
                ViewModel.EmployerData.Name = string.Empty;
                ViewModel.EmployerData.TaxNumber = string.Empty;
                DismissPopup();
            };


            // Back presses and outside touches cannot close the dialog, so it closes only through
            // the two buttons, which both run DismissPopup.
            _employerDialog.SetCancelable(false);
            _employerDialog.Show();
            UpdateData();
        }

        public void ListUpdated()
        {
            // _adapter is assigned only in UpdateData, so this needs a popup to have been shown
            // first.
            _adapter.NotifyDataSetChanged();
        }

        public void UpdateData()
        {
            // The adapter is taken from the recycler that ShowPopUp filled, and it is given the
            // current view model before it redraws.
            _adapter = _recycler.GetAdapter() as CmdEmployeerPickerAdapter;
            _adapter.ViewModel = ViewModel;
            _adapter.NotifyDataSetChanged();
        }

        private void DismissPopup()
        {
            // Dismissing, disposing and nulling the field together let the next ShowPopUp build a
            // fresh dialog.
            _employerDialog.Dismiss();
            _employerDialog.Dispose();

            // WillPopUpAppear is cleared on the view model at the same point the dialog is
            // disposed and its field nulled.
            ViewModel.WillPopUpAppear = false;
            _employerDialog = null;
        }

        /// <summary>
        /// Shows the employer picker on the UI thread.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void ChooseEmployerClick(object sender, EventArgs e)
        {
            // The dialog is built on the UI thread, so a caller on another thread can still
            // request it.
            _act.RunOnUiThread(ShowPopUp);
        }

        /// <summary>
        /// Users the name edit text text changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void UserNameEditTextTextChanged(object sender, TextChangedEventArgs e)
        {
            // Mirrors the tax number handler: an empty name does not overwrite EmployerData.Name,
            // and the save and button check follow either way.
            if (!string.IsNullOrEmpty(_userNameEditText.Text))
            {
                ViewModel.EmployerData.Name = _userNameEditText.Text;
            }
            UpdateTextViews();
            CheckActivateButton();
        }

    }
}
