/*
 * Account-creation step that shows the branch the user is assigned to: name, address and phone,
 * with a description text and button labels from CmdACBranchViewModel. Tapping the directions
 * label opens a maps app routed to the branch coordinates. Tapping the phone label places a call
 * through the view model's device service, the associate label lets the user choose another
 * branch, and continue moves to the next step. OnResume refreshes user info and re-fills the
 * branch labels, so changes made while the fragment was hidden show on return. Branch-dependent
 * actions do nothing while BranchInfo is null.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Fragments.Cmd.Base;
using Java.Util;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation
{
	public class CmdACBranchFragment : BaseCmdFragment<CmdACBranchViewModel>
	{
		/// <summary>
		/// Host activity; null when the fragment is hosted by any other activity type.
		/// </summary>
		CmdAccountCreationActivity _act;
		TextView _descriptionTv, _agencyLocationTv, _infoTv, _agencyPhoneNumberTv, _associateAgencyTv;
		AppCompatTextView _agencyNameTv;
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			_act = Activity as CmdAccountCreationActivity;
			// The null-conditional call tolerates another host here, but OnResume does not check,
			// so this fragment expects CmdAccountCreationActivity as its host.
			_act?.HideSoftInput();
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// _rootView is set before the base call, so it is ready when base code and
			// DefineViewComponents look up views.
			_rootView = inflater.Inflate(Resource.Layout.fragment_cmd_branch, container, false) as ViewGroup;
			base.OnCreateView(inflater, container, savedInstanceState);
			return _rootView;
		}

		public override void DefineViewComponents()
		{
			base.DefineViewComponents();
			_descriptionTv = _rootView.FindViewById<AppCompatTextView>(Resource.Id.accountToCreateDescriptionTv);	
			_agencyNameTv = _rootView.FindViewById<AppCompatTextView>(Resource.Id.agencyNameTv);
			_agencyLocationTv = _rootView.FindViewById<TextView>(Resource.Id.agencyLocationTv);
			_infoTv = _rootView.FindViewById<TextView>(Resource.Id.directionsTv);
			_agencyPhoneNumberTv = _rootView.FindViewById<TextView>(Resource.Id.agencyPhoneNumberTv);
			_associateAgencyTv = _rootView.FindViewById<TextView>(Resource.Id.associateAgencyTv);
			// _continueButton is a field inherited from the base fragment and is assigned here.
			_continueButton = _rootView.FindViewById<Button>(Resource.Id.btn);

			_descriptionTv.Text = ViewModel.CmdBranchInfoText;
			if (ViewModel.BranchInfo != null)
			{
				_agencyNameTv.Text = ViewModel.BranchInfo.Description;
				// Address parts are joined with single spaces; an empty Address2 leaves two
				// spaces, as in "Rua A  1000-001".
				_agencyLocationTv.Text = ViewModel.BranchInfo.Address1 + " " + ViewModel.BranchInfo.Address2 + " " + ViewModel.BranchInfo.PostalCode;
				_agencyPhoneNumberTv.Text = ViewModel.BranchInfo.Phone;
			}
			_infoTv.Text = ViewModel.CmdBranchDirectionsButtonText;
			_associateAgencyTv.Text = ViewModel.CmdBranchAssociateButtonText;
			_continueButton.Text = ViewModel.CmdBranchContinueButtonText;
		}
		public override void BindClicks()
		{
			_infoTv.Click += (sender, e) =>
			{
				// Without branch data there are no coordinates, so the tap does nothing.
				if (ViewModel.BranchInfo == null)
					return;

				// Invariant culture keeps the decimal point a dot: 38.7 becomes "38.7" rather than
				// "38,7", which would break the comma that separates latitude from longitude in
				// the query.
				var gmmIntentUri =
				Android.Net.Uri.Parse($"http://maps.google.com/maps?daddr={ViewModel.BranchInfo.Latitude.ToString(CultureInfo.InvariantCulture)},{ViewModel.BranchInfo.Longitude.ToString(CultureInfo.InvariantCulture)}&directionsmode=driving");
				// ActionView with a maps URI lets the system choose which installed app shows the
				// route.
				var mapIntent = new Intent(Intent.ActionView, gmmIntentUri);
				StartActivity(mapIntent);
			};
			_continueButton.Click += (sender, e) => ViewModel.NavigateNextAsync();
            _associateAgencyTv.Click += async (object sender, EventArgs e) => await ViewModel.ChooseBranchAsync();
            _agencyPhoneNumberTv.Click += (object sender, EventArgs e) =>
            {
                if (ViewModel.BranchInfo == null)
                    return;
                // The branch description is passed along with the number so the call can be
                // labelled with the branch name.
                ViewModel.DeviceService.DoPhoneCall(ViewModel.BranchInfo.Description, ViewModel.BranchInfo.Phone);
            };
		}

		public override void OnResume()
		{
			// The keyboard is hidden on every return, since the earlier step may have left it
			// open.
			_act.HideSoftInput();
			base.OnResume();
			// User info is reloaded before UpdateContent so the labels show current data.
			ViewModel.UpdateUserInfo();
			UpdateContent();
		}


		public override void UpdateContent()
		{
			// If BranchInfo is null the labels keep whatever they showed before.
			if (ViewModel.BranchInfo != null)
			{
				_agencyNameTv.Text = ViewModel.BranchInfo.Description;
				_agencyLocationTv.Text = ViewModel.BranchInfo.Address1 + " " + ViewModel.BranchInfo.Address2 + " " + ViewModel.BranchInfo.PostalCode;
				_agencyPhoneNumberTv.Text = ViewModel.BranchInfo.Phone;
			}
		}
	}
}
