/*
 * Shows the steps of subscribing a deposit and sends the user to the deadline setup for the
 * selected product. The constructor loads the selection with GetDPInfo and chooses the title from
 * SelectedDP.Type. ViewDidLoad refreshes bindings. NavigateNext branches on the same type to log
 * the move and open either the DP Net or the DP Net Super deadline screen.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.DPNet
{
    public class DPNetHowItWorksViewModel : DPNetBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.DPNetHowItWorksNav;
        /// <summary>
        /// The button caption is upper-cased after it is localized.
        /// </summary>
        public string ContinueDPText => LanguageService["Controls_dp_net_howitworks_continue_button", "!Continuar!", TextResource.CONTROLS].ToUpper();
        public string DPNetTitleText => LanguageService["Message_dp_net_howitworks_title", "!Como funciona e o que vai precisar!", TextResource.MESSAGE];
        public string DPNetInfo1Text => LanguageService["Message_dp_net_howitworks_info_one", "!Seleccionar o prazo!", TextResource.MESSAGE];
        public string DPNetInfo2Text => LanguageService["Message_dp_net_howitworks_info_two", "!Indicar o montante!", TextResource.MESSAGE];
        public string DPNetInfo3Text => LanguageService["Message_dp_net_howitworks_info_three", "!Ler e aceitar os documentos contratuais!", TextResource.MESSAGE];
        public string DPNetInfoText => LanguageService["Message_dp_net_howitworks_info", "!Se procura um Depósito a Prazo flexível e de fácil constituição, encontrou! Este é um depósito a prazo de constituição e movimentação exclusiva no Banco Online e Banco Mobile.!", TextResource.MESSAGE];

        public DPNetHowItWorksViewModel()
        {
            // Must run before the title is chosen, since the title reads SelectedDP.Type.
            GetDPInfo();
            // Any type other than DPNetEnum.DPNet gets the Super title.
            Title = SelectedDP.Type == DPNetEnum.DPNet ?
                LanguageService["Message_dp_net_knowmore_dp_net_title", "!DP Net!", TextResource.MESSAGE] :
                LanguageService["Message_dp_net_knowmore_dp_net_plus_title", "!DP Net Super!", TextResource.MESSAGE];
        }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Uses the same type test as the constructor, so the title and the next screen always
        /// match. The analytics move is logged before navigating.
        /// </summary>
        public void NavigateNext()
        {
            if (SelectedDP.Type == DPNetEnum.DPNet)
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetHowItWorksNav,
                    AnalyticsEvents.DPNetDeadlineConfigurationNav);
                NavigationService.GoToDPNetDeadlineConfiguration();
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetHowItWorksNav,
                    AnalyticsEvents.DPNetPlusDeadlineConfigurationNav);
                NavigationService.GoToDPNetPlusDeadlineConfiguration();
            }
        }
    }
}
