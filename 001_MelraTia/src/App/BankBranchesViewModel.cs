using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.App
{
	/// <summary>
	/// Bank branches view model.
	/// </summary>
	public class BankBranchesViewModel : FennoVikBaseViewModel
	{
		/// <summary>
		/// Gets the analytics name of the screen.
		/// </summary>
		/// <value>The name of the analytics screen.</value>
		public override string AnalyticsScreenName
		{
			get
			{
				return AnalyticsEvents.BankBranchesNav;
			}
		}

		/// <summary>
		/// Gets or sets the POIs.
		/// </summary>
		/// <value>The POIs.</value>
		public List<PointOfInterestData<BalcaoEmpresaData>> POIs { get; set; }

		/// <summary>
		/// Gets or sets the selected POI.
		/// </summary>
		/// <value>The selected POI.</value>
		public PointOfInterestData<BalcaoEmpresaData> SelectedPOI { get; set; }

		/// <summary>
		/// Gets the detail button.
		/// </summary>
		/// <value>The detail button.</value>
		public VMUIComponentButton DetailButton { get; private set; }

		/// <summary>
		/// Gets the please select a branch text.
		/// </summary>
		/// <value>The please select a branch text.</value>
		public string PleaseSelectABranchText { get; private set; }

		/// <summary>
		/// Gets the obtaining device location.
		/// </summary>
		/// <value>The obtaining device location.</value>
		public string ObtainingDeviceLocation { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="BankBranchesViewModel"/> class.
		/// </summary>
		public BankBranchesViewModel()
		{
			BackNavigationEnable = true;
			Title = LanguageService["Menu_Title_MapaBalcoes", "Balcões", TextResource.MENUS];
			PleaseSelectABranchText = LanguageService["Ecra_Message_Select_a_branch", "!Seleccione um balcão no mapa para visualizar a informação do mesmo.!", TextResource.MESSAGE];
			ObtainingDeviceLocation = LanguageService["Ecra_Message_Obtaining_Device_Location", "!A obter a localização do dispositivo.!", TextResource.ECRAS];
			DetailButton = new VMUIComponentButton { OnClick = GoToBankBranchDetail };
		}

		/// <summary>
		/// Views the will appear.
		/// </summary>
		public override async void ViewWillAppear()
		{
			EvreTor.Instance.LocationID = GetLocationIDString("bankbranches");
			base.ViewWillAppear();
			// Points are fetched only once; when POIs is already filled, returning to this screen
			// reuses them instead of calling the service again.
			if (POIs != null)
				return;
			// ViewWillAppear is async void, so exceptions from the awaited call cannot be observed
			// by the caller.
			await CallWebService(() => ServiceManager.Current.Invoke<GetParticularesMapPoints>(), true);
		}

		/// <summary>
		/// Calls the web service succeed.
		/// </summary>
		/// <param name="output">Output.</param>
		public override void CallWebServiceSucceed(OutputData output)
		{
			base.CallWebServiceSucceed(output);

			// An output of any other type leaves POIs unchanged, but the view is still refreshed.
			var particularesMapPointsData = output as ParticularesMapPointsData;
			if (particularesMapPointsData != null)
			{
				POIs = particularesMapPointsData.Points;
			}
			UpdateView();
		}

		/// <summary>
		/// Gos to bank branch detail.
		/// </summary>
		/// <returns>The to bank branch detail.</returns>
		Task GoToBankBranchDetail()
		{
			return Task.Run(() =>
			{
				EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.BankBranchesNav, AnalyticsEvents.BankBranchesDetailNav);
				// SelectedPOI is passed as it stands; the detail screen reads its fields without
				// checking, so a branch must be selected first.
				NavigationService.GoToBankBranchDetail(SelectedPOI);
			});
		}
	}
}
