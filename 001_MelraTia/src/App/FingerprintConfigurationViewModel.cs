/*
 * Drives the settings screen that turns biometric login on or off. It is labelled as facial
 * recognition when the device can read a face, and as fingerprint otherwise. On the first
 * ViewWillAppear it builds the switch entry, the switch's change handler and the information text.
 * The handler logs the change to analytics and registers the new value with DeviceService. Later
 * appearances only resync the switch with the stored setting.
 */
using MelraTia.Core.Utils;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.App
{
    public class FingerprintConfigurationViewModel : FennoVikBaseViewModel
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public FingerprintConfigurationViewModel()
        {
            BackNavigationEnable = true;
            FirstTimeOnScreen = true;
            Title = _hasFaceId ? LanguageService["Menu_Title_ReconhecimentoFacial", "!Reconhecimento Facial!", TextResource.MENUS] : LanguageService["Menu_Title_ImpressaoDigital", "!Impressão Digital!", TextResource.MENUS];
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the title choice in the
        /// constructor already sees this value.
        /// </summary>
        private readonly bool _hasFaceId = EvreTor.Instance.DeviceService.CanReadFace();
        
        #endregion

        #region Properties

        public override string AnalyticsScreenName => AnalyticsEvents.ConfigFingerprintNav;

        public VMListEntrySwitch ListEntryEnableTouchIdSwitch;
        public string InformationText;
        public bool FirstTimeOnScreen;

        #endregion

        #region Public methods

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("fingerprintconfiguration");
            base.ViewWillAppear();

            // Read on every appearance so the switch can be set to the currently stored setting.
            var enableTouchIdFlag = DeviceService.ShouldLoginWithFingerprint();

            if (FirstTimeOnScreen)
            {
                var listLabel = _hasFaceId ? LanguageService["Controls_Title_lblAutenticacaoReconhecimentoFacial", "!Autenticação Reconhecimento Facial!", TextResource.CONTROLS] : LanguageService["Controls_Title_lblAutenticacaoImpressaoDigital", "!Autenticação Impressão Digital!", TextResource.CONTROLS];
                // The flag goes both to the constructor and, through the nested object
                // initializer, to OnOffSwitch.IsOn.
                ListEntryEnableTouchIdSwitch = new VMListEntrySwitch(listLabel, null, enableTouchIdFlag)
                {
                    OnOffSwitch = {IsOn = enableTouchIdFlag}
                };
                // Reads IsOn after the user's change and returns a completed Task because nothing
                // in the handler is awaited.
                ListEntryEnableTouchIdSwitch.OnOffSwitch.OnChange = () =>
                {
                    var newValue = ListEntryEnableTouchIdSwitch.OnOffSwitch.IsOn;
                    EvreTor.Instance.AnalyticsService.SettingsChanged(newValue ? AnalyticsEvents.EnableFingerprint : AnalyticsEvents.DisableFingerprint);
                    DeviceService.RegisterShouldLoginWithFingerprint(newValue);
                    return System.Threading.Tasks.Task.FromResult(0);
                };
                InformationText = _hasFaceId ? LanguageService["Controls_Title_lblAvisoReconhecimentoFacial", "!Para que o reconhecimento facial funcione correctamente, é necessário que proceda à respectiva configuração no seu dispositivo.\n \nO Banco Exemplo não recolhe, nem processa algum tipo de informação relacionada com os seus dados biométricos.\n \nA informação necessária para o seu reconhecimento é guardada e gerida pelo sistema operativo do seu dispositivo.!", TextResource.CONTROLS] : LanguageService["Controls_Title_lblAvisoImpressaoDigital", "!Para que o reconhecimento de impressão digital funcione correctamente, é necessário que proceda à respectiva configuração no seu dispositivo.\n \nO Banco Exemplo não recolhe, nem processa algum tipo de informação relacionada com os seus dados biométricos.\n \nA informação necessária para o seu reconhecimento é guardada e gerida pelo sistema operativo do seu dispositivo.!", TextResource.CONTROLS];
                UpdateView();

                // FirstTimeOnScreen is still true inside this block, so the condition always
                // holds. The first visit therefore clears the flag and returns without running the
                // resync below.
                if (!DeviceService.CanReadFingerprint() || FirstTimeOnScreen)
                {
                    FirstTimeOnScreen = false;
                    return;
                }
            }

            // Reached only on later visits, where the switch already exists; it pushes the freshly
            // read flag into the switch and refreshes the component.
            ListEntryEnableTouchIdSwitch.OnOffSwitch.IsOn = enableTouchIdFlag;
            ListEntryEnableTouchIdSwitch.OnOffSwitch.UpdateComponent();
        }

        #endregion Public methods
    }
}
