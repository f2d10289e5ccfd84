/*
 * Base for the wallet error screens. It supplies the localized message fragments, the help and
 * continue captions, a fixed dial string and the screen title, and leaves the continue action to
 * each subclass through NavigateNext.
 */
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.CardWallet
{
    public abstract class CwBaseErrorViewModel : CABaseViewModel
    {
        #region Text Properties

        public string MessageText1 => LanguageService[
            "Message_Label_ap_error_label1", "!Lamentamos não poder satisfazer o seu pedido por ter ocorrido uma situação anómala." +
            "Por favor!", TextResource.MESSAGE];
        public string MessageText2 => LanguageService[
            "Message_Label_ap_error_label2", "!contacte o seu Balcão!", TextResource.MESSAGE];
        public string MessageText3 => LanguageService[
            "Message_Label_ap_error_label3", "!ou a!", TextResource.MESSAGE];
        public string HelpButtonText => LanguageService[
			"Message_Label_mp_onboard_message5", "!Linha Directa 800 00 00 00!", TextResource.MESSAGE];
		public string ContinueButtonText => LanguageService[
			"Controls_Buton_mp_continue", "!Continuar!", TextResource.CONTROLS];
        /// <summary>
        /// A digits-only value that does not depend on the localized HelpButtonText caption, so
        /// editing one does not change the other.
        /// </summary>
        public string PhoneNumber => "800000000";

        #endregion Text Properties

        protected CwBaseErrorViewModel()
        {
            Title = LanguageService[
				"Message_Label_applepay", "!Apple Pay!", TextResource.MESSAGE];
        }

        public abstract void NavigateNext();
    }
}
