/*
 * Variant of the goal-split screen that adds three localized sync information texts for the view.
 * It sets its own location ID before the base setup runs. It sends the same Balances on to a
 * separate sync confirmation screen.
 */
using System;
using AlriTo.Core;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial
{
    public class MpSyncAccountLiquidatePartialParametersViewModel : MpBaseAccountLiquidatePartialParametersViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpAccountLiquidatePartialParametersNav;

        public string SyncInfoTitle => LanguageService["Message_Label_mp_liquidate_sync_info_title", "!Actualização de saldos!", TextResource.MESSAGE].ToUpper();

        public string SyncInfoMessage => LanguageService["Message_Label_mp_liquidate_sync_info_message", "!O saldo da sua poupança é inferior ao total dos objectivos. Por favor, actualize os saldos.!", TextResource.MESSAGE];

        public string SyncInfoExtraMessage => LanguageService["Message_Label_mp_liquidate_sync_info_extra_message", "!Enquanto esta acção não for concluída, não poderá avançar com o CA Poupança My Project!", TextResource.MESSAGE];

        public override void ViewWillAppear()
        {
            // Set before base.ViewWillAppear, so the ID is in place when the base SetupAsync
            // starts.
            EvreTor.Instance.LocationID = GetLocationIDString("mpsyncaccountliquidatepartial");
            base.ViewWillAppear();
        }

        public override void NavigateNext()
        {
            EvreTor.Instance.CurrentLiquidationBalances = Balances;
            NavigationService.GoToMpSyncAccountLiquidatePartialConfirmation();
            // Analytics reports the same screen pair as the base NavigateNext, even though the
            // navigation target differs.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidatePartialParametersNav, AnalyticsEvents.MpAccountLiquidatePartialConfirmationNav);
        }
    }
}
