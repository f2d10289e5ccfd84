/*
 * Completion screen after a transfer into a goal: it shows the cached reinforcement amount, and
 * NavigateNext waits three seconds, clears the cache through the base class and returns to the
 * objectives list.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Core.ViewModels.MyProject.MpComplete;
using MelraTia.Core.Language;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpManagementComplete
{
    public class MpTransferCompleteViewModel : MpBaseValueCompleteViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpTransferCompleteNav;
        public override string CompleteTitle => LanguageService["Message_Label_mp_balance_transfer_message4", "!Valor transferido para o objectivo!", TextResource.MESSAGE];
        public MpTransferCompleteViewModel()
        {
            // With no GoalCache the null-conditional gives null, so the string is null. Otherwise
            // the amount is formatted once, at construction.
            ReinforcementAmountString = EvreTor.Instance.GoalCache?.ReinforcementAmount.ToAmountFormat();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mptransfercomplete");
            base.ViewWillAppear();
        }

        public override async void NavigateNext()
        {
            // async void, so the caller is not blocked during the three-second pause.
            await Task.Delay(3000);
            InvalidateCache();
            NavigationService.GoToMpObjectivesList();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpTransferCompleteNav, AnalyticsEvents.MpObjectivesListNav);
        }
    }
}
