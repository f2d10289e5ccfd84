/*
 * Shows the language picker and sends the user back to the screen that opened it. ViewDidLoad
 * shows a processing indicator while LanguageManager.Current refreshes its list, then
 * CreateDataList builds one row per available language. If the refreshed list is missing or
 * shorter than the two entries bundled in the constructor, those entries replace it. Choosing a
 * row replaces the language service and then navigates according to the static PreviousViewModel,
 * which LoginViewModel sets before opening this screen.
 */
using System.Collections.Generic;
using meltania.UI.Configuration;
using AlriTo.Core.ViewModel;
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.App
{
    public class ChooseLanguageViewModel : BrilaTia
    {
        public override string AnalyticsScreenName => AnalyticsEvents.ChooseLanguageNav;

        /// <summary>
        /// Static, so it keeps whichever screen assigned it last. If it is null or of any other
        /// type, choosing a row changes the language but neither switch case navigates.
        /// </summary>
        public static BaseViewModel PreviousViewModel { get; set; }

        /// <summary>
        /// Fallback list of two entries, both with Version and PostUpgradeVersion set to 0. It is
        /// used only when the manager's list has fewer entries than this one.
        /// </summary>
        List<LanguageVersion> _bundledLanguages;

        public ChooseLanguageViewModel() : base()
        {
            BackNavigationEnable = true;
            Title = EvreTor.Instance.LanguageService["Ecra_Title_EscolhaLinguagem", string.Empty, TextResource.ECRAS];
            _bundledLanguages = new List<LanguageVersion>
            {
                new LanguageVersion
                {
                    LanguageDescription = "Português",
                    LanguageID = LanguageManager.ptPTID,
                    Version = 0,
                    PostUpgradeVersion = 0
                },
                new LanguageVersion
                {
                    LanguageDescription = "English",
                    LanguageID = LanguageManager.enGBID,
                    Version = 0,
                    PostUpgradeVersion = 0
                }
            };
        }

        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();
            AlertsService.ShowServiceProcessing();
            // CreateDataList runs only after this refresh completes, so its count check sees the
            // refreshed list and not the earlier one.
            await LanguageManager.Current.UpdateLanguages();
            CreateDataList();
            AlertsService.HideServiceProcessing();
       }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("chooselanguage");
            base.ViewWillAppear();
        }

        public override async void CreateDataList()
        {
            base.CreateDataList();

            // The list is rebuilt from scratch on each call, starting with an empty spacer entry.
            DataList = new VMUIComponentList<VMListEntry>();
            DataList.List.Add(new VMListEntryEmpty(2));

            // A null list counts as empty, so the fallback replaces a missing list or one that
            // has fewer entries.
            if ((LanguageManager.Current.AvailableLanguages?.Count ?? 0) < _bundledLanguages.Count)
            {
                // Use bundled languages instead
                LanguageManager.Current.AvailableLanguages = _bundledLanguages;
                // The bundled entries are assigned first and then refreshed, so the loop below
                // walks the list as it stands after that refresh.
                await LanguageManager.Current.UpdateLanguages();
            }
            
            foreach (LanguageVersion v in LanguageManager.Current.AvailableLanguages)
            {

                // The icon name comes from the language ID: dashes become underscores and the
                // result is lowercased, so an ID such as "en-GB" gives "flag_en_gb".
                VMListEntry lang = new VMListEntryActionListType(v.LanguageDescription, "flag_" + v.LanguageID.Replace('-', '_').ToLower(), null, ActionListType.RightArrow);
                // The foreach variable is a fresh variable on each iteration, so each row's
                // handler sets the language of its own row and not the last one in the list.
                lang.Selected += async (index) =>
                {
                    // The language is replaced before navigating, so the target screen is shown in
                    // the chosen language.
                    EvreTor.Instance.LanguageService = await Core.Language.LanguageService.SetLanguage(v.LanguageID);
                    switch (PreviousViewModel)
                    {
                        case LoginViewModel _:
                            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.ChooseLanguageNav, AnalyticsEvents.LoginNav);
                            var targetNavigation = EvreTor.Instance.NavigationService;
                            targetNavigation.GoToLogin();
                            break;
                        case RegistrationViewModel _:
                            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.ChooseLanguageNav, AnalyticsEvents.RegistrationNav);
                            EvreTor.Instance.NavigationService.GoToRegistration();
                            break;
                    }
                };
                DataList.List.Add(lang);
            }    

            UpdateView();
        }
    }
}
