/*
 * First step of creating a goal. NavigateNext stores the typed name through SetName, and loads the
 * categories when none are cached. It then opens the category screen and logs that move to
 * analytics.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;

namespace MelraTia.Core.ViewModels.MyProject.MpName
{
    public class MpSetNameViewModel: MpBaseNameViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpSetNameNav;

        public override string DescriptionText => LanguageService["Message_Label_mp_create_message1", "!Viagem de sonho? Equipamento tecnológico? Carro novo? Dê um nome ao seu objectivo.!", Language.TextResource.MESSAGE];

        public override string PlaceholderText => LanguageService["Message_Label_mp_create_message2", "!Qual o nome do objectivo?!", Language.TextResource.MESSAGE];

        public override string ButtonText => LanguageService["Controls_Buton_mp_continue", "!CONTINUAR!", Language.TextResource.CONTROLS].ToUpper();

        public MpSetNameViewModel()
        {
            // The title is set in the constructor, so it is in place before any view lifecycle
            // call.
            Title = LanguageService["Message_Label_mp_create_title1", "!NOME DO NOVO OBJECTIVO!", Language.TextResource.MESSAGE].ToUpper();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpsetname");

            base.ViewWillAppear();
        }

        public override async void NavigateNext(string objectiveName)
        {
            SetName(objectiveName);

            // Categories are requested only when EvreTor.Instance holds none, so later visits to
            // this screen skip the call.
            if (EvreTor.Instance.MyProjectCategories == null)
            {
                ServiceCalled = "GetCategories";
                await LoadCategories();
            }
            
            // Navigation follows the awaited load whether or not that load succeeded.
            NavigationService.GoToMpSetCategory();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpSetNameNav, AnalyticsEvents.MpSetCategoryNav);
        }

        private async Task LoadCategories()
        {
            await CallWebService(async () => await ServiceManager.Current.Invoke<GetCategories>(new GetCategoriesInputData()));
        }
    }
}
