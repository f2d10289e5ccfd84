/*
 * Base for the wallet PIN screens. It sets the title and builds a standard PIN input labelled with
 * the localized placeholder, while subclasses supply the subtitle and description texts and the
 * NavigateNext action.
 */
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.UIComponents;
using DorroVan;

namespace MelraTia.Core.ViewModels.CardWallet
{
    public abstract class CwBasePinViewModel : CABaseViewModel
    {
        #region Text Properties
        
        public abstract string SubtitleText { get; }
        public abstract string DescriptionText { get; }
        public abstract string DescriptionBoldText { get; }
        public string PlaceholderText => LanguageService[
			"Message_Label_ap_pin", "!PIN!", TextResource.MESSAGE];

        #endregion Text Properties

        #region UI Components

        public VMUIComponentPIN PinComponent { get; }

        #endregion UI Components

        protected CwBasePinViewModel()
        {
            Title = LanguageService[
			    "Message_Label_applepay", "!Apple Pay!", TextResource.MESSAGE];
			// The component is created before its label is set, because the label is written
			// through PinComponent.Title.
			PinComponent = CAUIComponentFactory.StandardPin();
            PinComponent.Title.Text = PlaceholderText;
        }

        public abstract void NavigateNext();
    }
}
