/*
 * Lets the user pick a deadline for the selected deposit product and shows the amounts, rate and
 * term that go with it. MaximumAmounts, MinimumAmounts, TANBs, DeadLinesText and DeadLinesNumber
 * are parallel lists, all read with the same index. ViewDidLoad only displays the first entry.
 * Within this class, only UpdateElements writes the choice into the shared DpNetCache, whose
 * SelectedDP fields the confirmation screen later reads. NavigateNext moves on to account
 * selection.
 */
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using System.Collections.Generic;

namespace MelraTia.Core.ViewModels.DPNet
{
    public class DPNetDeadlineConfigurationViewModel : DPNetBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.DPNetDeadlineConfigurationNav;
        
        // UI
        public string ContinueDPText => LanguageService["Controls_dp_net_deadline_continue_button", "!CONTINUAR!", TextResource.CONTROLS];
        public string DPNetTitleText => LanguageService["Message__dp_net_title", "!DP Net!", TextResource.MESSAGE];
        public string DPNetPlusTitleText => LanguageService["Message_dp_net_plus_title", "!DP Net Super!", TextResource.MESSAGE];
        public string DPNetDeadlineConfigurationText => LanguageService["Message_dp_net_deadline_config_title", "!Prazo a contratar (dias)!", TextResource.MESSAGE];


        /// <summary>
        /// Summary rows as label and value, rebuilt on load and on each deadline change.
        /// </summary>
        public List<(string description, string value)> InfoList;


        /// <summary>
        /// Index into the product's parallel lists; this class sets it only through UpdateElements.
        /// </summary>
        public int SelectedDeadlineIndex { get; set; }


        public DPNetDeadlineConfigurationViewModel() : base()
        {
            // GetDPInfo runs before SelectedDP.Type is read to choose the title.
            GetDPInfo();
            Title = SelectedDP.Type == DPNetEnum.DPNet ? DPNetTitleText : DPNetPlusTitleText;
        }


        public override async System.Threading.Tasks.Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            // Shows index 0 of each list, so every list needs at least one entry. The cache is not
            // written here.
            InfoList = new List<(string description, string value)>
            {
                (
                    LanguageService["Message_dp_net_maximum_amount_title", "!Montante máximo de constituição!", TextResource.MESSAGE],
                    DorroVan.VMFormatter.ToAmountFormat(SelectedDP.MaximumAmounts[0])
                ),
                (
                    LanguageService["Message_dp_net_minimum_amount_title", "!Montante minimo de constituição!", TextResource.MESSAGE],
                    DorroVan.VMFormatter.ToAmountFormat(SelectedDP.MinimumAmounts[0])
                ),
                (
                    LanguageService["Message_dp_net_tanb_title", "!Taxa de juro (TANB)!", TextResource.MESSAGE],
                    SelectedDP.TANBs[0] + "%"
                ),
                (
                    LanguageService["Message_dp_net_deadline_title", "!Prazo!", TextResource.MESSAGE],
                    ToDescription(SelectedDP.DeadLinesText[0])
                )
            };
            RaiseAllPropertiesChanged();
        }

        // Button Actions

        public void UpdateElements(int index)
        {
            // The index must be valid for all five parallel lists, since each is indexed directly
            // below.
            this.SelectedDeadlineIndex = index;

            var cache = EvreTor.Instance.DpNetCache.SelectedDP;
            cache.MaximumSelectedAmount = SelectedDP.MaximumAmounts[SelectedDeadlineIndex];
            cache.MinimumSelectedAmount = SelectedDP.MinimumAmounts[SelectedDeadlineIndex];
            cache.SelectedTanb = SelectedDP.TANBs[SelectedDeadlineIndex];
            cache.SelectedDeadLine = SelectedDP.DeadLinesText[SelectedDeadlineIndex];
            cache.SelectedDeadLineNumber = SelectedDP.DeadLinesNumber[SelectedDeadlineIndex];
            // The deadline date is today in UTC plus the deadline number in days, stored as a
            // short date string. For example, 30 gives the date 30 days from now, which the
            // confirmation screen later reparses.
            cache.SelectedDeadLineDate = System.DateTime.UtcNow.AddDays((double)cache.SelectedDeadLineNumber).ToShortDateString();

            // Rebuilt from the cache values just written, so the screen shows what later steps
            // will use.
            InfoList = new List<(string description, string value)>
            {
                (
                    LanguageService["Message_dp_net_maximum_amount_title", "!Montante máximo de constituição!", TextResource.MESSAGE],
                    DorroVan.VMFormatter.ToAmountFormat(cache.MaximumSelectedAmount)
                ),
                (
                    LanguageService["Message_dp_net_minimum_amount_title", "!Montante minimo de constituição!", TextResource.MESSAGE],
                    DorroVan.VMFormatter.ToAmountFormat(cache.MinimumSelectedAmount)
                ),
                (
                    LanguageService["Message_dp_net_tanb_title", "!Taxa de juro (TANB)!", TextResource.MESSAGE],
                    cache.SelectedTanb + "%"
                ),
                (
                    LanguageService["Message_dp_net_deadline_title", "!Prazo!", TextResource.MESSAGE],
                    ToDescription(cache.SelectedDeadLine)
                )
            };
            // Bindings refresh every property, since InfoList is a plain field without its own
            // notification.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Logs the analytics transition and opens account selection. It does not check whether
        /// UpdateElements has run.
        /// </summary>
        public void NavigateNext()
        {
            MelraTia.App.EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetDeadlineConfigurationNav, AnalyticsEvents.DPNetAccountSelectNav);
            NavigationService.GoToDPNetAccountSelection();
        }

        public override void ShowHelp()
        {
            var title = LanguageService["Message_dp_net_infotitle", "!Informação!", TextResource.MESSAGE];
            var description = LanguageService["Message_dp_net_infodescription_deadline", "!Para continuar com a constituição do DP Net, seleccione o prazo pretendido e conheça as condições associadas.!", TextResource.MESSAGE];
            MelraTia.App.EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetDeadlineConfigurationNav, AnalyticsEvents.DPNetDeadlineConfigurationHelpNav);
            // The close button text falls back to an empty string before being upper-cased.
            NavigationService.ShowInformationPopup(title, description, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), true);
        }
    }
}
