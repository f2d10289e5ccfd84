/*
 * Two screens show partial-liquidation parameters in a list and only let the user continue when
 * the view model's LimitReached flag is set. Each sends back, help and continue taps to view-model
 * navigation and fills a RecyclerView from an adapter built over the view model. Each re-evaluates
 * the continue button whenever the view model raises UpdateLiquidateButton. The screens differ in
 * the layout and adapter they use and in when the list is built: the sync screen builds it in
 * UpdateContent, the other builds it once in DefineViewComponents.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Droid.Activities.Base;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial;
using MelraTia.Droid.OtherComponents.MyProject.Adapters;
using Android.Support.V4.Content;

namespace MelraTia.Droid.Activities.MyProject.MpLiquidation.MpAccountLiquidation.PartialLiquidation
{
	[Activity(Label = "MpSyncAccountLiquidatePartialParametersActivity", Theme = "@style/MyProjectThemeNoActionBar")]
	public class MpSyncAccountLiquidatePartialParametersActivity :
	MyProjectBaseActivity<MpSyncAccountLiquidatePartialParametersViewModel>
	{
		private TextView _title;
		private ImageButton _backButton;
		private RecyclerView _partialLiquidateRV;
		private Button _continueButton;
		private ImageView _info;


		protected override void OnCreate(Bundle savedInstanceState)
		{
			// The layout is set before base.OnCreate so that its views exist for any lookup made
			// during the base setup.
			SetContentView(Resource.Layout.mp_activity_sync_partial_liquidation_view);
			base.OnCreate(savedInstanceState);
		}

		public override void DefineViewComponents()
		{
			// Navigation bar
			_backButton = FindViewById<ImageButton>(Resource.Id.back_button);
			// Content
			_title = FindViewById<TextView>(Resource.Id.title);
			_partialLiquidateRV = FindViewById<RecyclerView>(Resource.Id.partial_liquidation_rv);

			// Bottom Bar, to move to MyProject
			_continueButton = FindViewById<Button>(Resource.Id.my_project_continue_button);
			_info = FindViewById<ImageView>(Resource.Id.information_img_view);

			// Click handlers are attached here and not in SetupView, so repeated UpdateContent
			// calls do not attach them again.
			_info.Click += (sender, args) => ViewModel.ShowHelp();
			_backButton.Click += (sender, args) => ViewModel.NavigateBack();
			_continueButton.Click += (sender, args) => ViewModel.NavigateNext();
			// Content
			_continueButton.Text = ViewModel.ButtonText;
		}

		public override void UpdateContent()
		{
			// Each call rebuilds the list with a new adapter and layout manager, so it shows the
			// view model's current data.
			SetupView();
		}

		private void SetupView()
		{
			_title.Text = ViewModel.Title;

			var adapter = new MpSyncAccountLiquidatePartialParameterAdapter(ViewModel);
			_partialLiquidateRV.SetAdapter(adapter);
			_partialLiquidateRV.SetLayoutManager(new LinearLayoutManager(this));

			SetLiquidateButton();

			// Removing the handler before adding it keeps exactly one subscription however many
			// times SetupView runs, so each event updates the button once.
			ViewModel.UpdateLiquidateButton -= UpdateLiquidateButton;
			ViewModel.UpdateLiquidateButton += UpdateLiquidateButton;
		}

		/// <summary>
		/// The bool argument is ignored, and the button state is read again from LimitReached.
		/// </summary>
		private void UpdateLiquidateButton(object sender, bool e) => SetLiquidateButton();

		private void SetLiquidateButton()
		{
			// Continue is enabled, with the normal background, only while LimitReached is true;
			// otherwise it is disabled and drawn with the disabled background.
			if (ViewModel.LimitReached)
			{
				_continueButton.Enabled = true;
				_continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.button_background);
			}
			else
			{
				_continueButton.Enabled = false;
				_continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.button_disable_background);
			}
		}
	}

	[Activity(Label = "MpAccountLiquidatePartialParametersActivity", Theme = "@style/MyProjectThemeNoActionBar")]
	public class MpAccountLiquidatePartialParametersActivity :
		MyProjectBaseActivity<MpAccountLiquidatePartialParametersViewModel>
	{
		private TextView _title;
		private ImageButton _backButton;
		private RecyclerView _partialLiquidateRV;
		private Button _continueButton;
		private ImageView _info;


		protected override void OnCreate(Bundle savedInstanceState)
		{
			SetContentView(Resource.Layout.mp_activity_partial_liquidation_view);
			base.OnCreate(savedInstanceState);
		}

		public override void DefineViewComponents()
		{
			// Navigation bar
			_backButton = FindViewById<ImageButton>(Resource.Id.back_button);
			// Content
			_title = FindViewById<TextView>(Resource.Id.title);
			_partialLiquidateRV = FindViewById<RecyclerView>(Resource.Id.partial_liquidation_rv);

			// Bottom Bar, to move to MyProject
			_continueButton = FindViewById<Button>(Resource.Id.my_project_continue_button);
			_info = FindViewById<ImageView>(Resource.Id.information_img_view);

			_info.Click += (sender, args) => ViewModel.ShowHelp();

			// The list and button are built once here during view setup, so UpdateContent below
			// has nothing to refresh.
			SetupView();
		}

		public override void UpdateContent()
		{
		}

		private void SetupView()
		{
			// These handlers are added each time SetupView runs, and in this class SetupView runs
			// once, from DefineViewComponents.
			_backButton.Click += (sender, args) => ViewModel.NavigateBack();
			_continueButton.Click += (sender, args) => ViewModel.NavigateNext();

			// Content
			_continueButton.Text = ViewModel.ButtonText;
			_title.Text = ViewModel.Title;

			var adapter = new MpAccountLiquidatePartialParameterAdapter(ViewModel);
			_partialLiquidateRV.SetAdapter(adapter);
			_partialLiquidateRV.SetLayoutManager(new LinearLayoutManager(this));

			SetLiquidateButton();

			ViewModel.UpdateLiquidateButton -= UpdateLiquidateButton;
			ViewModel.UpdateLiquidateButton += UpdateLiquidateButton;
		}

		private void UpdateLiquidateButton(object sender, bool e) => SetLiquidateButton();

		private void SetLiquidateButton()
		{
			if (ViewModel.LimitReached)
			{
				_continueButton.Enabled = true;
				_continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.button_background);
			}
			else
			{
				_continueButton.Enabled = false;
				_continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.button_disable_background);
			}
		}
	}
}
