/*
 * Asks the user to confirm cancelling a teen's subscription. The constructor sets the toolbar
 * title, and ViewDidAppear captures the selected teen. ConfirmSubscriptionCancellation logs
 * analytics, then sends that teen's NrAdesaoTorvaBex to SetSubscriptionStateToCanceled through
 * CallWebService. Declining, and what follows a successful call, are left to subclasses through
 * CancelSubscriptionCancellation and their CallWebServiceSucceed overrides.
 */
using System.Threading.Tasks;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.Base
{
    public abstract class CatBaseSubscriptionManagementCancellationViewModel : CatBaseViewModel
    {
	    #region UI STRINGS
	    
	    public string SubscriptionCancellationInfo => LanguageService["Message_cat_subscriptioncancellation_info", "!Ao cancelar a adesão, o jovem deixará de ter acesso à App CA Teen e será notificado desta situação por SMS. Caso pretenda que o jovem volte a usar a app, terá de efectuar um novo processo de adesão.!", TextResource.MESSAGE];
	    public string SubscriptionCancellationQuestion => LanguageService["Message_cat_subscriptioncancellation_confirmation", "!Tem a certeza que deseja continuar com este processo?!", TextResource.MESSAGE];
	    public string SubscriptionCancellationCancelButton => LanguageService["Controls_cat_subscriptioncancellation_cancel", "!cancelar!", TextResource.CONTROLS].ToUpper();
	    public string SubscriptionCancellationConfirmButton => LanguageService["Controls_cat_subscriptioncancellation_confirm", "!confirmar!", TextResource.CONTROLS].ToUpper();
	    
	    #endregion
	    #region PROPERTIES

	    /// <summary>
	    /// Null until ViewDidAppear runs; after that it holds the selection taken the last time the
	    /// view appeared.
	    /// </summary>
	    public ClientTorvaBexData SelectedTeen { get; private set; }
	    
	    #endregion
	    #region CONSTRUCTOR
	    
	    public CatBaseSubscriptionManagementCancellationViewModel()
	    {
		    Title = LanguageService["Message_cat_subscriptioncancellation_toolbar_title", "!Cancelar Adesão!", TextResource.MESSAGE];
	    }
	    
	    #endregion
	    #region INHERITED FUNCTIONS

	    public override void ViewDidAppear()
	    {
		    base.ViewDidAppear();
		    
		    // Reading the selection here rather than in the constructor refreshes it each time the
		    // view appears. ConfirmSubscriptionCancellation depends on this having run, because it
		    // dereferences SelectedTeen.
		    SelectedTeen = TeenHelper.GetSelected();
	    }
	    
	    #endregion
	    #region PRIVATE/PROTECTED FUNCTIONS

	    public abstract void CancelSubscriptionCancellation();

	    /// <summary>
	    /// Returns a Task, so callers can await the whole request. The tap and the service call are
	    /// logged before the request is sent, so they are recorded even if the call then fails.
	    /// </summary>
	    public async Task ConfirmSubscriptionCancellation()
		{
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmSubscriptionCancellation,
				MelraTia.Core.Utils.InteractionType.Button,
				MelraTia.Core.Utils.InteractionNames.Confirm);
			EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.SmSubscriptionCancellation,
				ServiceNames.CancelSubscription);
			
			SetSubscriptionStateToCanceledInputData input = new SetSubscriptionStateToCanceledInputData
			{ 
				NrAdesaoTorvaBex = SelectedTeen.NrAdesaoTorvaBex
			};
			await CallWebService(async () => await ServiceManager.Current.Invoke<SetSubscriptionStateToCanceled>(input));
		}

		#endregion
    }
}
