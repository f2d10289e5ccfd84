using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd.Base
{
    /// <summary>
    /// Base of the account-opening error pages: the message, the helpline information (hidden
    /// where ShouldHideInfo) and one button whose target each page decides.
    /// </summary>
    public abstract class CmdBaseErrorViewModel : CmdBaseViewModel
    {
        public abstract string Message { get; }

        public virtual bool ShouldHideInfo => false;

        public string ButtonText => LanguageService["Controls_Button_cmd_error_continue", "!CONTINUAR!", TextResource.CONTROLS].ToUpper();
        public string Info1Text => LanguageService["Message_Label_cmd_error_info1", "!Para mais informações contacte a!", TextResource.MESSAGE];
        public string InfoTextBold => LanguageService["Message_Label_cmd_error_info_bold", "!Linha Directa!", TextResource.MESSAGE];
        public string Info2Text => LanguageService["Message_Label_cmd_error_info2", "!ou dirija-se a uma agência.!", TextResource.MESSAGE];
        public string InfoButtonText => LanguageService["Message_Label_cmd_welcome_user_contactUs_Phone", "!Linha Directa 808 00 00 00!", TextResource.MESSAGE];

        /// <summary>
        /// Digits only, for dialing; the display text is InfoButtonText.
        /// </summary>
        public string PhoneNumber => "808000000";

        protected CmdBaseErrorViewModel()
        {
            Title = LanguageService["Message_Label_cmd_general_maintitle_bold", "!Abertura de conta!", TextResource.MESSAGE];
        }

        public abstract void NavigateNext();
    }
}
