/*
 * Collects an optional email for the selected teen and registers it with the backend.
 * NavigateToEmailSent logs the tap, stores the address in Email and starts
 * SetClientEmailServiceCall. That method builds the request from the teen's client number and runs
 * it through CallWebService. The CallWebServiceSucceed override writes Email into the selected
 * teen, then lets the subclass navigate through GoToCatSubscriptionEmailSent. Skipping the step is
 * left to the subclass's IgnoreEmail.
 */
using System.Text.RegularExpressions;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionTeenEmailViewModel : CatBaseViewModel
    {
	    
        #region UI STRINGS

        public string TeenEmailInfoImage => LanguageService["Message_cat_teenemail_info_title", "!Informação!", TextResource.MESSAGE];
        public string TeenEmailInfoMessage => LanguageService["Message_cat_teenemail_info_message", "!Introduza o e-mail do jovem para envio do código de confirmação. Tratando-se de um campo opcional, pode prosseguir sem preencher, seleccionando a opção Saltar.", TextResource.MESSAGE];
        public string TeenEmailTitle => LanguageService["Message_cat_teenemail_title", "!E-mail do jovem!", TextResource.MESSAGE];
        public string TeenEmailInfo => LanguageService["Message_cat_teenemail_info", "!Se optar por preencher o e-mail, ao clicar em continuar, o jovem vai receber um e-mail com um código de confirmação que deverá ser inserido no passo seguinte.!", TextResource.MESSAGE];
        public string TeenEmailOptionalField => LanguageService["Message_cat_teenemail_optional", "!Este campo é opcional!", TextResource.MESSAGE];
        public string TeenEmailEditTextPlaceholder => LanguageService["Message_cat_teenemail_edit_text_placeholder", "!E-mail!", TextResource.MESSAGE];
        public string TeenEmailContinueButtonText => LanguageService["Controls_cat_teenemail_continue_button_text", "!continuar!", TextResource.CONTROLS].ToUpper();
        public string TeenEmailIgnoreText => LanguageService["Controls_cat_teenemail_ignore_button_text", "!saltar!", TextResource.CONTROLS].ToUpper();

        #endregion
        
        #region PROPERTIES

        /// <summary>
        /// Starts as the email already on the selected teen and has a public setter. The success
        /// override saves whatever value this property holds when it runs.
        /// </summary>
        public string Email { get; set; }

        #endregion

        #region CONSTRUCTOR
        
        public CatBaseSubscriptionTeenEmailViewModel()
        {
	        ClientTorvaBexData teen = TeenHelper.GetSelected();
	        Email = teen.Email;
        }

        #endregion
		#region INHERITED FUNCTIONS

		public override void ShowHelp()
		{
			NavigationService.ShowInformationPopup(TeenEmailInfoImage, TeenEmailInfoMessage, "", true);
		}

		#endregion
		#region PRIVATE/PROTECTED FUNCTIONS

		public void NavigateToEmailSent(string emailSet)
		{
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.TeenEmail,
				MelraTia.Core.Utils.InteractionType.Button,
				MelraTia.Core.Utils.InteractionNames.Next);
			
			// Email must be set before the call starts, because the success override copies this
			// property into the teen rather than reading anything from the service output.
			Email = emailSet;
			// SetClientEmailServiceCall is async void, so this method returns as soon as that call
			// first awaits and does not wait for the response.
			SetClientEmailServiceCall(emailSet);
		}

		/// <summary>
		/// Service call to associate an email address to the selected Ca Teen client
		/// </summary>
		/// <param name="emailSet"></param>
		public async void SetClientEmailServiceCall(string emailSet)
		{
			ClientTorvaBexData teen = TeenHelper.GetSelected();
			SetClientEmailInputData teenInput = new SetClientEmailInputData
			{
				ClientNumber = teen.NrClienteTorvaBex,
				Email = emailSet
			};
			EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.TeenEmail,
				ServiceNames.SetClientEmail);

			await CallWebService(async () => await ServiceManager.Current.Invoke<SetClientEmail>(teenInput));
		}

		public override void CallWebServiceSucceed(OutputData output)
		{
			// update the model
			ClientTorvaBexData teen = TeenHelper.GetSelected();
			// The saved address comes from Email, not from output, and the changed record is
			// passed back to SetSelected.
			teen.Email = Email;
			TeenHelper.SetSelected(teen);
			
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.TeenEmail, ScreenName.EmailSentSuccess);
			
			GoToCatSubscriptionEmailSent();
		}

		public abstract void GoToCatSubscriptionEmailSent();

		public abstract void IgnoreEmail();

		/// <summary>
		/// Check if email address is valid.
		/// </summary>
		/// <param name="email"></param>
		/// <returns></returns>
		public bool IsEmailValid(string email)
		{
			// Accepts a local part made of dot-separated runs of letters, digits and the listed
			// symbols, so leading, trailing or doubled dots fail. After the @ come one or more
			// domain labels, each followed by a dot, and then a final label. Each label starts and
			// ends with a letter or digit and may hold hyphens inside. IgnoreCase lets capitals
			// match, and \Z also accepts one trailing newline. A null email makes Regex.IsMatch
			// throw ArgumentNullException.
			return Regex.IsMatch(email, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
		}

		#endregion
    }
}
