/*
 * First step of a virtual-card PIN change. NavigateNext stores the typed PIN in the shared
 * EvreTor.Instance.InputPin and opens the confirm screen, which reads that value in its
 * constructor to compare against.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;

using MelraTia.Core.ViewModels.CardWallet;
namespace MelraTia.Core.ViewModels.Cards.VirtualCards.ChangePin
{
    public class VCPinChangeSetViewModel : CwBasePinViewModel
    {
        #region ANALYTICS

        public override string AnalyticsScreenName => AnalyticsEvents.VCPinChangeSetNav;

        #endregion

        public override string SubtitleText => LanguageService["Message_vc_pc_set_subtitle", "!Definir novo PIN!", Language.TextResource.MESSAGE];
        public override string DescriptionText => LanguageService["Message_vc_pc_set_description", "!Defina um novo PIN para activar o!", Language.TextResource.MESSAGE];
        public override string DescriptionBoldText => LanguageService["Message_vc_pc_set_descriptionBold", "!Cartão virtual!", Language.TextResource.MESSAGE];

        public VCPinChangeSetViewModel()
        {
            Title = LanguageService["Message_vc_pc_set_title", "!Alterar PIN!", Language.TextResource.MESSAGE];
        }
        public override void NavigateNext()
        {
            // Must be set before navigating, because the confirm view model captures InputPin when
            // it is constructed.
            EvreTor.Instance.InputPin = PinComponent.InputValue;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.VCPinChangeConfirmNav);
            NavigationService.GoToVCPinChangeConfirm();
        }
    }
}
