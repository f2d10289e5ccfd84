/*
 * Provides the localized texts for the screen that says all account data has been gathered, and
 * moves on to the next step. Each label property asks LanguageService on every read for a key, a
 * fallback text and a resource group, so nothing is cached in the view model. When the screen
 * appears, it records its location ID before the base appearance logic runs.
 */
using System;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;
using MelraTia.App;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.Cmd
{
    public class CmdACAlmostThereViewModel : CmdBaseViewModel
    {
        public string CmdAlmostThereLabel => LanguageService[$"Message_Label_cmd_almost_there_label", "!Estamos quase no fim!", TextResource.MESSAGE];
        public string CmdAlmostThereAprovedMessage => LanguageService[$"Message_Label_cmd_almost_there_got_data_message", "!Temos todos os dados necessários para criar a conta!", TextResource.MESSAGE];
        public string CmdAlmostThereIndicationsMessage1 => LanguageService[$"Message_Label_cmd_almost_there_Indications_message1", "!Um!", TextResource.MESSAGE];
        public string CmdAlmostThereIndicationsMessage1Bold => LanguageService[$"Message_Label_cmd_almost_there_Indications_message1_bold", "!Cartão Virtual!", TextResource.MESSAGE];
        public string CmdAlmostThereIndicationsMessage2 => LanguageService[$"Message_Label_cmd_almost_there_Indications_message2", "!será associado à sua conta para tal defina o!", TextResource.MESSAGE];
        public string CmdAlmostThereIndicationsMessage2Bold => LanguageService[$"Message_Label_cmd_almost_there_Indications_message2_bold", "!PIN Cartão Virtual!", TextResource.MESSAGE];
        /// <summary>
        /// ToUpper is applied to whichever text comes back, translated or fallback, so the button
        /// caption is always upper case.
        /// </summary>
        public string CmdAlmostThereContinueLabel => LanguageService[$"Controls_Button_cmd_almost_there_continue", "!CONTINUAR!", TextResource.CONTROLS].ToUpper();

        public void NavigateNext()
        {
            // Goes straight to the next screen through GoToCmdACVCSetPin, with no check or
            // analytics call.
            NavigationService.GoToCmdACVCSetPin();
        }

        public override void ViewWillAppear()
        {
            // Overwrites the shared singleton's LocationID on every appearance, before
            // base.ViewWillAppear, so anything the base call does already sees this screen's ID.
            EvreTor.Instance.LocationID = GetLocationIDString("cmdalmostthere");

            base.ViewWillAppear();
        }
    }
}
