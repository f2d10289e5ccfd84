/*
 * Builds the grouped "For Me" menu, a list of sections that each hold options navigating to a
 * product flow. The constructor starts with three sections and no options. After the CA Pronto
 * data loads on each appearance, or after a customer-context reply arrives,
 * UpdateMenuOptionsAvailability adds the options whose conditions hold, drops sections left
 * without options and sorts the rest by SectionId. Sections and option lists are swapped for new
 * lists rather than edited in place. The view picks an entry by section and row through
 * NavigateToOption, which runs the option's stored handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using Xamarin.Essentials;
using DorroVan;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.ForMe
{
    public class ForMeMenuViewModel : BaseServiceCallerViewModel
    {
		/// <summary>
		/// When true, the TorvaBex option is not added to the Youngsters section. It starts false,
		/// and nothing in this class sets it.
		/// </summary>
		public bool IsTorvaBexUnvailable = false;

        public override string AnalyticsScreenName => AnalyticsEvents.ForMeMenuNav;

        public List<ForMeMenuSection> MenuSections { get; set; }

		public ForMeMenuViewModel() : base()
        {
			Title = LanguageService["Menu_Title_ParaMim", "!Para Mim!", TextResource.MENUS];
            // All three sections start with null MenuOptions. Any that still have no options after
            // the first availability pass are dropped by RemoveEmptySections.
            MenuSections = new List<ForMeMenuSection>{ GetSavingsSection(), GetFinancesSection(), GetYoungstersSection() };
        }

		public async override void ViewDidLoad()
		{
			base.ViewDidLoad();
			await LoadCAProntoAsync(true);
		}

		public async override void ViewWillAppear()
		{
			base.ViewWillAppear();

			// The load is awaited before the availability check, which reads the CA Pronto flags.
			await LoadCAProntoAsync(false);
			UpdateMenuOptionsAvailability();
			UpdateView();
		}

		public override void CallWebServiceSucceed(OutputData output)
		{
			switch (output)
			{
				// After the base class handles a customer-context reply, the menu is rebuilt and
				// the view refreshed. Every other reply gets only the base handling.
				case GetCustomerContextOutputData _:
					base.CallWebServiceSucceed(output);
					UpdateMenuOptionsAvailability();
					UpdateView();
					break;

				default:
					base.CallWebServiceSucceed(output);
					break;
			}
		}

        private void UpdateMenuOptionsAvailability()
        {
            // DP Net and MyProject are added on every pass, and CA Pronto and TorvaBex only when
            // their conditions hold. Nothing here removes an option, so one added on an earlier
            // pass stays even if its condition later fails.
            UpdateMenuSection(ForMeMenuSectionId.Savings, ForMeMenuOptionId.DPNet, GetMenuOptionFrom(ForMeMenuOptionId.DPNet));
            UpdateMenuSection(ForMeMenuSectionId.Savings, ForMeMenuOptionId.MyProject, GetMenuOptionFrom(ForMeMenuOptionId.MyProject));

            // CA Pronto needs all three conditions: not flagged unavailable, valid limits and a CA
            // Pronto account.
            bool isCAProntoAvailable = !IsCAProntoUnavailable && HasCAProntoValidLimits && HasCaProntoAccount;
            if (isCAProntoAvailable)
            {
                UpdateMenuSection(ForMeMenuSectionId.Finances, ForMeMenuOptionId.CAPronto, GetMenuOptionFrom(ForMeMenuOptionId.CAPronto));
            }

            if (!IsTorvaBexUnvailable)
            {
                UpdateMenuSection(ForMeMenuSectionId.Youngsters, ForMeMenuOptionId.TorvaBex, GetMenuOptionFrom(ForMeMenuOptionId.TorvaBex));
            }
            
            // Sorting after the additions matters because UpdateMenuSection appends re-created
            // sections at the end. For example, a Finances section dropped on an earlier pass and
            // re-added now sits last until OrderBy sorts every section by the enum value of
            // SectionId.
            RemoveEmptySections();
            MenuSections = MenuSections.OrderBy(section => section.SectionId).ToList();
        }

        /// <summary>
        /// Adds option to the section with sectionId, creating that section through GetSectionFrom
        /// when it is missing. sectionId must be one that GetSectionFrom handles, because a null
        /// section is dereferenced below. An option whose OptionId is already present is not added
        /// again, which keeps repeated passes from duplicating entries.
        /// </summary>
        private void UpdateMenuSection(ForMeMenuSectionId sectionId, ForMeMenuOptionId optionId, ForMeMenuOption option)
        {
            ForMeMenuSection selectedSection = MenuSections.Find(sect => sect.SectionId == sectionId);

            if (selectedSection == null)
            {
                selectedSection = GetSectionFrom(sectionId);
                // A new list, not Add: this runs on the thread pool while the menu's list reads the shown one on the UI thread.
                MenuSections = MenuSections.Append(selectedSection).ToList();
            }

            ForMeMenuOption selectedOption = selectedSection.MenuOptions?.Find(opt => opt.OptionId == optionId);

            if (selectedOption != null)return;

            if (selectedSection.MenuOptions == null)
            {
                selectedSection.MenuOptions = new List<ForMeMenuOption>();
            }
            
            // The option list is also replaced rather than added to, for the same reason as the
            // section list above.
            selectedSection.MenuOptions = selectedSection.MenuOptions.Append(option).ToList();
        }

        private void RemoveEmptySections()
        {
            List<ForMeMenuSection> newList = new List<ForMeMenuSection>();

            foreach (var section in MenuSections)
            {
                // The null-conditional makes a null MenuOptions compare as false, so sections with
                // no list and sections with an empty list are both dropped.
                if (section.MenuOptions?.Count > 0)
                {
                    newList.Add(section);
                }
            }

            MenuSections = newList;
        }

        private ForMeMenuSection GetSectionFrom(ForMeMenuSectionId id)
        {
            switch (id)
            {
                case ForMeMenuSectionId.Savings:
                    return GetSavingsSection();
                case ForMeMenuSectionId.Finances:
                    return GetFinancesSection();
                case ForMeMenuSectionId.Youngsters:
                    return GetYoungstersSection();

                default:
                    return null;
            }
        }

        private ForMeMenuSection GetSavingsSection() => new ForMeMenuSection
        {
            SectionId = ForMeMenuSectionId.Savings,
            SectionTitle = LanguageService["Message_Savings_Section_Title", "!Poupar!", TextResource.MESSAGE].ToUpper()
        };

        private ForMeMenuSection GetFinancesSection() => new ForMeMenuSection
        {
            SectionId = ForMeMenuSectionId.Finances,
            SectionTitle = LanguageService["Message_Credit_Section_Title", "!Financiar!", TextResource.MESSAGE].ToUpper()
        };

        private ForMeMenuSection GetYoungstersSection() => new ForMeMenuSection
        {
            SectionId = ForMeMenuSectionId.Youngsters,
            SectionTitle = LanguageService["Message_Youngs_Section_Title", "!Jovens!", TextResource.MESSAGE].ToUpper()
        };

        private ForMeMenuOption GetMenuOptionFrom(ForMeMenuOptionId id)
        {
            switch (id)
            {
                case ForMeMenuOptionId.DPNet:
                    return GetDPNetMenuOption();
                case ForMeMenuOptionId.MyProject:
                    return GetMyProjectMenuOption();
                case ForMeMenuOptionId.CAPronto:
                    return GetCAProntoMenuOption();
                case ForMeMenuOptionId.TorvaBex:
                    return GetTorvaBexMenuOption();

                default:
                    return null;
            }
        }

        private ForMeMenuOption GetDPNetMenuOption()
        {
            return new ForMeMenuOption
            {
                OptionId = ForMeMenuOptionId.DPNet,
                Title = LanguageService["Menu_Title_ForMe_DPNet", "!DP Net!", TextResource.MENUS],
                Description = LanguageService["Message_Description_ForMe_DPNet", "!Um depósito virtual com vantagem real!", TextResource.MESSAGE],
                IconName = "dp_net_icon",
                OnItemSelected = new EventHandler((sender, e) => GoToDPNetAsync())
            };
        }
        private ForMeMenuOption GetMyProjectMenuOption()
        {
            return new ForMeMenuOption
            {
                OptionId = ForMeMenuOptionId.MyProject,
                Title = LanguageService["Menu_Title_ForMe_MyProject", "!CA Poupança My Project!", TextResource.MENUS],
                Description = LanguageService["Message_Description_ForMe_MyProject", "!Poupar por objectivos, sem risco!", TextResource.MESSAGE],
                IconName = "my_project",
                OnItemSelected = new EventHandler((sender, e) => GoToMyProject())
            };
        }
        private ForMeMenuOption GetCAProntoMenuOption()
        {
            return new ForMeMenuOption
            {
                OptionId = ForMeMenuOptionId.CAPronto,
                Title = LanguageService["Menu_Title_ForMe_CAPronto", "!CA Crédito Pronto!", TextResource.MENUS],
                Description = LanguageService["Message_Description_ForMe_CAPronto", "!Num clique, faz acontecer! TAEG de 8,2%!", TextResource.MESSAGE],
                IconName = "ca_pronto",
                OnItemSelected = new EventHandler((sender, e) => GoToCAPronto())
            };
        }
        private ForMeMenuOption GetTorvaBexMenuOption()
        {
            return new ForMeMenuOption
            {
                OptionId = ForMeMenuOptionId.TorvaBex,
                Title = LanguageService["Menu_Title_ForMe_TorvaBex", "!CA Teen!", TextResource.MENUS],
                Description = LanguageService["Message_Description_ForMe_TorvaBex", "!Uma nova era em Apps bancárias para jovens dos 13 aos 17 anos!", TextResource.MESSAGE],
                IconName = "ca_teen_icon_para_mim",
                OnItemSelected = new EventHandler((sender, e) => GoToTorvaBex())
            };
        }

        /// <summary>
        /// section and row index into the current MenuSections and its MenuOptions, so they must
        /// match the lists as last shown. An out-of-range index throws ArgumentOutOfRangeException,
        /// and a section whose MenuOptions is still null throws NullReferenceException.
        /// </summary>
        public void NavigateToOption(int section, int row)
        {
            var selectedOption = MenuSections[section].MenuOptions[row];
            selectedOption.OnItemSelected?.Invoke(this, EventArgs.Empty);
        }

        public async Task GoToDPNetAsync()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, ScreenName.DPNet);
            await DPNetClickedAsync();
        }

        public async Task GoToMyProject()
        {
            // Marks the MyProject flow as entered from the dashboard before the flow starts.
            MovementsManager.NavigatedFromDashboard = true;
            await StartMyProjectButtonOnClick();
        }

        public async Task GoToCAPronto()
        {
            await CAProntoClickedAsync();
        }

        public void GoToTorvaBex()
        {
            // TorvaBex logs through the separate AnalyticsServiceTeen rather than
            // AnalyticsService.
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.ToMeMenu, ScreenName.TeensList);
            NavigationService.GoToTorvaBex();
        }
    }

    public class ForMeMenuSection
    {
        public ForMeMenuSectionId SectionId { get; set; }
        public string SectionTitle { get; set; }
        public List<ForMeMenuOption> MenuOptions { get; set; }
    }

    public class ForMeMenuOption
    {
        public ForMeMenuOptionId OptionId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string IconName { get; set; }
        public bool IsHidden { get; set; }

        /// <summary>
        /// Internal, so only code in this assembly can set it. NavigateToOption invokes it with
        /// this view model as sender and does nothing when it is null.
        /// </summary>
        internal EventHandler OnItemSelected { get; set; }
    }
}
