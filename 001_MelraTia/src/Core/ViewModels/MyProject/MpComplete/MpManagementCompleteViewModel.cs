/*
 * Completion screen shown once a goal has been defined. It supplies the localized title,
 * description and uppercase formalize button, records its location id as it appears, and moves on
 * to the associated-account step. Unlike the liquidation completions it does not clear the cached
 * goal, so the goal data stays in place when moving on.
 */
using System;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.MyProject.Base;

namespace MelraTia.Core.ViewModels.MyProject.MpComplete
{
    /// <summary>
    /// My Project - Complete ViewModel.
    /// </summary>
    public class MpManagementCompleteViewModel : MpBaseCompleteViewModel
    {
        #region Public Properties

        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpManagementCompleteNav;

        /// <summary>
        /// Gets the Complete title.
        /// </summary>
        public override string CompleteTitle => LanguageService["Message_Label_mp_create_title5", "!Objectivo definido!", TextResource.MESSAGE];

        public string CompleteDescription => LanguageService["Message_Label_mp_create_message13", "!Para formalizar o seu primeiro objectivo, é necessário constituir a sua poupança.\n\nO processo demora apenas breves momentos e só será necessário fazer uma vez.\n\nComeçaremos por definir a conta do Banco Exemplo associada ao CA Poupança My Project.!", TextResource.MESSAGE];

        /// <summary>
        /// ToUpper here uses the current culture's casing rules.
        /// </summary>
        public string CompleteButton => LanguageService["Controls_Buton_mp_formalize", "!FORMALIZAR!", TextResource.CONTROLS].ToUpper();

        #endregion Public Properties

        #region Overriden Methods

        public override void ViewWillAppear()
        {
            // The screen's location id is set on the shared instance before the base appearance
            // logic runs.
            App.EvreTor.Instance.LocationID = GetLocationIDString("mpmanagementcomplete");
            base.ViewWillAppear();
        }

        public override void NavigateNext()
        {
            NavigationService.GoToMpAssociatedAccount();
            // Analytics records the move from this screen to the associated-account screen after
            // the navigation request.
            App.EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpManagementCompleteNav, Utils.AnalyticsEvents.MpAssociatedAccountNav);
        }

        #endregion Overriden Methods
    }
}
