/*
 * Base for the screen where the user chooses between total and partial liquidation of a goal. It
 * supplies the uppercase button labels and fills GoalName from the cached goal. It also shows a
 * help popup built from subclass texts, and leaves the two routes to NavigateNextTotal and
 * NavigateNextPartial.
 */
using System;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.MyProject.MpObjectiveLiquidation
{
    public abstract class MpBaseLiquidationSelectionViewModel : MyProjectBaseViewModel
    {
        #region Public Properties

        public abstract string SubtitleText { get; }

        public abstract string DescriptionText { get; }

        public string GoalName { get; set; }

        public string LiquidateTotalButtonText => LanguageService["Controls_Buton_mp_total_settling", "!liquidação total!", TextResource.CONTROLS].ToUpper();

        public string LiquidatePartialButtonText => LanguageService["Controls_Buton_mp_partial_settling", "!liquidação parcial!", TextResource.CONTROLS].ToUpper();

        public abstract string InformationTitleText { get; }

        public abstract string InformationDescriptionText { get; }

        #endregion Public Properties

        #region Overriden Methods

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Only a null goal or null name falls back to the localized default title. An empty
            // name is kept as the empty string.
            GoalName = MelraTia.App.EvreTor.Instance.GoalCache?.Goal?.Name
                       ?? LanguageService["Message_Label_mp_general_maintitle", "!CA Poupança My Project!", TextResource.MESSAGE];
        }

        public override void ShowHelp()
        {
            // With no description text the help request is ignored, so a subclass turns help off
            // by returning null or an empty string.
            if (string.IsNullOrEmpty(InformationDescriptionText))
                return;
            
            // The close-button label comes from the controls resources with an empty fallback, and
            // it is uppercased.
            NavigationService.ShowInformationPopup(InformationTitleText, InformationDescriptionText, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), false);
        }

        #endregion Overriden Methods

        #region Navigation

        public abstract void NavigateNextTotal();

        public abstract void NavigateNextPartial();

        #endregion Navigation
    }
}
