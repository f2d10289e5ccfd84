/*
 * Backs a map of bank branches: it loads the branch points once, holds the user's selection and
 * opens the detail of a branch. On first appearance it calls the GetParticularesMapPoints service
 * through CallWebService. On success, CallWebServiceSucceed copies the returned points into POIs
 * and refreshes the view. Once POIs is non-null, later appearances skip the request. The detail
 * button logs an analytics navigation and opens SelectedPOI. That property is never set in this
 * class, so the view must assign it before the button fires.
 */
using DorroVan;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.App;
using MelraTia.Core.Utils;
using System.Threading.Tasks;
using System.Collections.Generic;
using AlriTo.Core.Data;

namespace MelraTia.Core.ViewModels.Cmd
{
    public class CmdBaseMapViewModel : CmdBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.BankBranchesNav;
        public List<PointOfInterestData<BalcaoEmpresaData>> POIs { get; set; }
        public PointOfInterestData<BalcaoEmpresaData> SelectedPOI { get; set; }
        public VMUIComponentButton DetailButton { get; private set; }
        public string PleaseSelectABranchText { get; private set; }
        public string ObtainingDeviceLocation { get; private set; }

        public CmdBaseMapViewModel() : base()
        {
            BackNavigationEnable = true;
            // The fallback is an empty string, so an untranslated key gives a blank title.
            Title = LanguageService[$"Menu_Title_MapaBalcoes", string.Empty, TextResource.MENUS];
            PleaseSelectABranchText = LanguageService[$"Ecra_Message_Select_a_branch", "!Seleccione um balcão no mapa para visualizar a informação do mesmo.!", TextResource.ECRAS];
            ObtainingDeviceLocation = LanguageService[$"Ecra_Message_Obtaining_Device_Location", "!A obter a localização do dispositivo.!", TextResource.ECRAS];

            // The click handler is bound once, in the constructor, to the private
            // GoToBankBranchDetail.
            DetailButton = new VMUIComponentButton
            {
                OnClick = GoToBankBranchDetail
            };
        }

        public override async void ViewWillAppear()
        {
            base.ViewWillAppear();

            // Points that are already loaded are reused; the service is called only while POIs is
            // still null.
            if (POIs != null)
                return;

            // The service name is stored before the call, so it names the request in progress.
            ServiceCalled = nameof(GetParticularesMapPoints);
            await CallWebService(async () => await ServiceManager.Current.Invoke<GetParticularesMapPoints>(), true);
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            // Any other output type leaves POIs null, so the next appearance requests the points
            // again.
            if (output is ParticularesMapPointsData mapPointsData)
            {
                POIs = (output as ParticularesMapPointsData).Points;
            }

            // UpdateView runs for every successful output, whether or not points were taken from
            // it.
            UpdateView();
        }

        async Task GoToBankBranchDetail()
        {
            // The analytics event and the navigation both run inside Task.Run, on a thread-pool
            // thread.
            await Task.Run(() =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.BankBranchesNav, AnalyticsEvents.BankBranchesDetailNav);

                NavigationService.GoToBankBranchDetail(SelectedPOI);
            });
        }
    }
}
