/*
 * Builds the settings list on each ViewWillAppear. The list holds a fingerprint authentication
 * entry only when DeviceService reports the device can read fingerprints, and selecting that entry
 * opens the fingerprint configuration screen. The view is refreshed even when the list has no such
 * entry.
 */
using DorroVan;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.App
{
    public class SettingsViewModel : BrilaTia
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SettingsViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_Configuracoes", "!Configurações!", TextResource.MENUS];

        }

        #endregion

        #region Properties

        public override string AnalyticsScreenName => AnalyticsEvents.SettingsNav;

        #endregion

        #region Public methods

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("settings");
            base.ViewWillAppear();
            CreateDataList();
        }

        public override void CreateDataList()
        {
            base.CreateDataList();

            if (DeviceService.CanReadFingerprint())
            {
                var listEntryConfigTouchId = new VMListEntryAction(LanguageService["Controls_Title_lblAutenticacaoImpressaoDigital", "!Autenticação Impressão Digital!", TextResource.CONTROLS], "touch_id", () =>
                {
                    NavigationService.GoToFingerprintConfiguration();
                    // Returns a completed Task because the navigation call is not awaited.
                    return System.Threading.Tasks.Task.FromResult(0);
                }, false);

                DataList.List.Add(listEntryConfigTouchId);
            }
            
            UpdateView();
        }

        #endregion Public methods
    }
}
