/*
 * Photo step of the goal-creation flow, sharing its photo texts with the change-photo screen.
 * NavigateNext stores SelectedImage in the goal cache rather than uploading it, then routes by the
 * goals vision. When a savings account id is already known, the flow jumps to the parameters step;
 * otherwise it continues to the amount step.
 */
using System;
using MelraTia.Core.Language;

namespace MelraTia.Core.ViewModels.MyProject.MpPhoto
{
    /// <summary>
    /// My Project ViewModel for set photo screen.
    /// </summary>
    public class MpSetPhotoViewModel : MpBasePhotoViewModel
    {
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpSetPhotoNav;

        public override string SubtitleText => LanguageService["Message_Label_mp_create_title3", "!FOTOGRAFIA DO OBJECTIVO!", TextResource.MESSAGE].ToUpper();

        public override string DescriptionText => LanguageService["Message_Label_mp_create_message4", "!Pode adicionar aquela fotografia especial do seu objectivo. Parece um sonho? Transforme-o em realidade.!", TextResource.MESSAGE];

        public override string HintText => LanguageService["Message_Label_mp_create_message5", "!Clique para adicionar fotografia!", TextResource.MESSAGE];

        public override string ContinueButtonText => LanguageService["Controls_Buton_mp_continue", "!CONTINUAR!", TextResource.CONTROLS].ToUpper();

        public override string ChangePhotoText => LanguageService["Controls_Buton_mp_changephoto", "!Alterar fotografia!", TextResource.CONTROLS];

        public override string SkipButtonText => LanguageService["Controls_Buton_mp_notnow", "!AGORA NÃO!", TextResource.CONTROLS].ToUpper();

        #region Overriden Methods

        public override void ViewWillAppear()
        {
            MelraTia.App.EvreTor.Instance.LocationID = GetLocationIDString("mpsetphoto");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Adds nothing beyond the base load.
        /// </summary>
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        public override void NavigateNext()
        {
            // Stored even when null, so continuing without a photo clears any earlier image left
            // in the goal cache.
            MelraTia.App.EvreTor.Instance.GoalCache.GoalImage = SelectedImage;
            var goalsVision = MelraTia.App.EvreTor.Instance.MyProjectGoalsVision;

            // A missing vision, or a null, empty or whitespace SavingsAccountId, all count as
            // having no account and send the user to the amount step.
            if (goalsVision != null && !string.IsNullOrWhiteSpace(goalsVision.SavingsAccountId))
            {
                NavigationService.GoToMpManagementSetParameters();
                App.EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpSetPhotoNav, Utils.AnalyticsEvents.MpSetParametersNav);

            }
            else
            {
                NavigationService.GoToMpSetAmount();
                App.EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpSetPhotoNav, Utils.AnalyticsEvents.MpSetAmountNav);
            }
        }

        #endregion Overriden Methods
    }
}
