/*
 * Shows the selected teen's full name and birth date as read-only text, along with localized
 * labels for the screen and its continue button. Both values are read from TeenHelper once, in the
 * constructor. A teen must therefore be selected before this view model is created, and a later
 * change of selection does not update these properties.
 */
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionTeenDataViewModel : CatBaseViewModel
    {
	    #region UI STRINGS
	    
		public string TeenDataTitle => LanguageService["Message_cat_teendata_title", "!Dados do Jovem!", TextResource.MESSAGE];
        public string TeenDataName => LanguageService["Message_cat_teendata_name", "!Nome Completo!", TextResource.MESSAGE];
        public string TeenDataBirthDate => LanguageService["Message_cat_teendata_birthdate", "!Data de Nascimento!", TextResource.MESSAGE];
        public string TeenDataContinueButtonText => LanguageService["Controls_cat_teendata_continue_button", "!continuar!", TextResource.CONTROLS].ToUpper();
        
		#endregion
		#region PROPERTIES

		public string TeenDataNameField { get; private set; }
		public string TeenDataBirthDateField { get; private set; }
		
		#endregion
        
		#region CONSTRUCTOR
        
        public CatBaseSubscriptionTeenDataViewModel()
		{
			ClientTorvaBexData teen = TeenHelper.GetSelected();
			TeenDataNameField = teen.NomeClienteTorvaBex;
			// The "/" in this pattern is replaced by the current culture's date separator. The day
			// and month are padded to two digits and the year is written in full.
			TeenDataBirthDateField = teen.DataNascimento.ToString("dd/MM/yyyy");
		}
		
		#endregion
		#region INHERITED FUNCTIONS

		#endregion
    }
}
