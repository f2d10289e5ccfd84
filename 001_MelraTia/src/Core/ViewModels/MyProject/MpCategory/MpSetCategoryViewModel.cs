/*
 * Category step of creating a goal: NavigateNext records the chosen category through the inherited
 * SelectCategory, moves straight on to the photo step and logs that screen change, with no service
 * call.
 */
using System;
using MelraTia.App;
using meltania.Proxies.MyProject;
using AlriTo.Core.Data;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Core.Language;


namespace MelraTia.Core.ViewModels.MyProject.MpCategory
{
    public class MpSetCategoryViewModel : MpBaseCategoryViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpSetCategoryNav;
        public override string SubtitleText => LanguageService["Message_Label_mp_create_title2", "!CATEGORIA DO OBJECTIVO!", TextResource.MESSAGE].ToUpper();
        public override string DescriptionText => LanguageService["Message_Label_mp_create_message3", "!Classifique o objectivo por categoria.!", TextResource.MESSAGE];

        /// <summary>
        /// Unlike the change-category screen, nothing is sent to a service here; the choice stays
        /// wherever SelectCategory keeps it.
        /// </summary>
        public override void NavigateNext(int index)
        {
            SelectCategory(index);
            NavigationService.GoToMpSetPhoto();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpSetCategoryNav, AnalyticsEvents.MpSetPhotoNav);
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpsetcategory");
            base.ViewWillAppear();
        }
    }
}
