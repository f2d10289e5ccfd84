/*
 * Drives the header of a multi-step account-opening flow. UpdateSubtitle maps the current step
 * index to a localized, upper-cased title, then raises change notification for every property so
 * that bound views refresh after each call. TotalSteps is fixed at nine, which matches the indices
 * 0 through 8 handled by the switch; any other index clears the title. NavigatePrevious hands the
 * step-back move to the navigation service.
 */
using System;
using MelraTia.Core.Language;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.Base;

namespace MelraTia.Core.ViewModels.Cmd
{
    public class CmdAccountCreationViewModel : CmdBaseAccountCreationViewModel
    {
        public string CmdAccountCreationTitle => LanguageService["Message_Label_cmd_general_maintitle_bold", "!Abertura de conta!", TextResource.MESSAGE];
        public string CmdAccountCreationCancelLabel => LanguageService[$"Controls_Button_cmd_cancel", "!CANCELAR!", TextResource.CONTROLS].ToUpper();
        /// <summary>
        /// Fixed count of steps; step indices run from 0 to 8.
        /// </summary>
        public int TotalSteps { get => 9; }

        public void UpdateSubtitle(int index)
        {
            // The index picks the title text; each case looks up its own key with an upper-case
            // Portuguese fallback.
            switch (index)
            {
                // Steps 0 and 1 use the same key and show the same questionnaire title.
                case 0:
                    Title = LanguageService["Message_cmd_ku_title", "!PARA CONCLUIR A ABERTURA DE CONTA, NECESSITAMOS DE RESPOSTA ÀS QUESTÕES ABAIXO!", TextResource.MESSAGE].ToUpper();
                    break;
                case 1:
                    Title = LanguageService["Message_cmd_ku_title", "!PARA CONCLUIR A ABERTURA DE CONTA, NECESSITAMOS DE RESPOSTA ÀS QUESTÕES ABAIXO!", TextResource.MESSAGE].ToUpper();
                    break;
                // This case is written out of numeric order, but switch matching does not depend
                // on the order, so moving it changes nothing.
                case 8:
                    Title = LanguageService["Message_cmd_gdpr_title", "!REGULAMENTO GERAL DE PROTECÇÃO DE DADOS!", TextResource.MESSAGE].ToUpper();
                    break;
                case 2:
                    Title = LanguageService["Message_cmd_branch_title", "!SELECIONE AQUELA QUE SERÁ A SUA AGÊNCIA!", TextResource.MESSAGE].ToUpper();
                    break;
                case 3:
                    Title = LanguageService["Message_cmd_sp_title", "!DEFINA O SEU PIN PARA O BANCO EXEMPLO MOBILE!", TextResource.MESSAGE].ToUpper();
                    break;
                case 4:
                    Title = LanguageService["Message_cmd_cp_title", "!CONFIRME O SEU PIN PARA O BANCO EXEMPLO MOBILE!", TextResource.MESSAGE].ToUpper();
                    break;
                case 5:
                    Title = LanguageService["Message_cmd_spw_title", "!DEFINA A SUA PASSWORD PARA O BANCO EXEMPLO ONLINE E BANCO EXEMPLO MOBILE!", TextResource.MESSAGE].ToUpper();
                    break;
                case 6:
                    Title = LanguageService["Message_cmd_cpw_title", "!CONFIRME A SUA PASSWORD PARA O BANCO EXEMPLO ONLINE E BANCO EXEMPLO MOBILE!", TextResource.MESSAGE].ToUpper();
                    break;
                case 7:
                    Title = LanguageService["Message_cmd_documentation_title", "!CONHEÇA A DOCUMENTAÇÃO!", TextResource.MESSAGE].ToUpper();
                    break;
                // An index outside 0–8, for example -1 or 9, leaves an empty title.
                default:
                    Title = string.Empty;
                    break;
            }

            // Notifies for all properties instead of only Title, so every binding on the view is
            // re-read after each step change.
            RaiseAllPropertiesChanged();
        }

        public void NavigatePrevious()
        {
            NavigationService.GoToCmdAccountCreationPreviousPage();
        }
    }
}
