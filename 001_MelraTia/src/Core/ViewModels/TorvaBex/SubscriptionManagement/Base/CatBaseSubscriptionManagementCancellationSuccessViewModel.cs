/*
 * Confirms that a subscription was cancelled. It overrides the success title and button text, and
 * in the constructor builds SuccessInfo from the selected teen's name followed by a localized
 * sentence. Navigation is left to subclasses.
 */
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Data;
using DorroVan;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.Base
{
    public abstract class CatBaseSubscriptionManagementCancellationSuccessViewModel : CatBaseSuccessViewModel
    {
	    #region UI STRINGS
	    
	    public override string SuccessTitle => LanguageService["Message_cat_subscriptioncancellation_title", "!Adesão Cancelada!", TextResource.MESSAGE];
	    public override string SuccessContinueButtonText => LanguageService["Controls_cat_subscriptioncancellation_continue_button_text", "!ok!", TextResource.CONTROLS].ToUpper();
	    
	    #endregion
	    #region PROPERTIES
	    
	    #endregion
	    #region CONSTRUCTOR
	    
	    public CatBaseSubscriptionManagementCancellationSuccessViewModel()
	    {
		    ClientTorvaBexData teen = TeenHelper.GetSelected();
		    // The teen is read at construction, so a teen must already be selected, and the
		    // message reflects the selection at that moment.
		    string iTeenName = teen.NomeClienteTorvaBex;
		    // The name and the localized sentence are joined with a single space, giving "<name>
		    // <sentence>".
		    SuccessInfo = iTeenName + " " + LanguageService["Message_cat_subscriptioncancellationsuccess_info", "!deixou de ter acesso à app CA Teen e foi notificado por SMS.!", TextResource.MESSAGE];
	    }
	    
	    #endregion
	    #region INHERITED FUNCTIONS
	    #endregion
    }
}
