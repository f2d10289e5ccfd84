/*
 * Validates and saves the teen's mobile number. NavigateToSmsSent keeps the number in
 * _phoneNumber, builds a request with the selected teen's client number, logs the tap and the
 * service call, and runs SetClientMobilePhone through CallWebService. The CallWebServiceSucceed
 * override then writes _phoneNumber into the selected teen and into the cache on EvreTor.Instance.
 * Only after that does the subclass navigate, through GoToCatSubscriptionSmsSent.
 */
using System.Text.RegularExpressions;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionTeenPhoneViewModel : CatBaseViewModel
    {
	    #region UI STRINGS
	    
		public string TeenPhoneTitle => LanguageService["Message_cat_teenphone_title", "!Telemóvel do Jovem!", TextResource.MESSAGE];
		public string TeenPhoneInfo => LanguageService["Message_cat_teenphone_info", "!Este número é necessário para autenticar o dispositivo onde a App CA Teen vai ser instalada. Ao clicar em Continuar será enviada uma SMS com um código para o número de telemóvel indicado.!", TextResource.MESSAGE];
        public string TeenPhoneEditTextPlaceholder => LanguageService["Message_cat_teenphone_edit_text_placeholder", "!Telemóvel!", TextResource.MESSAGE];
        public string TeenPhoneContinueButtonText => LanguageService["Controls_cat_teenphone_continue_button_text", "!continuar!", TextResource.CONTROLS].ToUpper();
        
		#endregion
		#region PROPERTIES

		/// <summary>
		/// Carries the submitted number from the request to the success override, and stays null
		/// until NavigateToSmsSent runs.
		/// </summary>
		private string _phoneNumber;
		public string PreviousPhoneNumber;
		
		#endregion
		#region CONSTRUCTOR

		protected CatBaseSubscriptionTeenPhoneViewModel()
		{
			ClientTorvaBexData teenData = TeenHelper.GetSelected();
			// The null-conditional read leaves PreviousPhoneNumber null when no teen is selected,
			// instead of throwing here.
			PreviousPhoneNumber = teenData?.NrTelemovel;
		}
		
		#endregion
		#region INHERITED FUNCTIONS

		#endregion
		#region PRIVATE/PROTECTED FUNCTIONS

		public async void NavigateToSmsSent(string phoneSet)
		{
			// Must be assigned before the awaited call, because the success override reads this
			// field to update both the teen and the cache.
			_phoneNumber = phoneSet;
			
			ClientTorvaBexData teen = TeenHelper.GetSelected();
			SetClientMobilePhoneInputData teenInput = new SetClientMobilePhoneInputData
			{
				ClientNumber = teen.NrClienteTorvaBex,
				MobilePhone = phoneSet
			};
			
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.TeenPhone,
				Core.Utils.InteractionType.Button,
				Core.Utils.InteractionNames.Next);
			
			EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.TeenPhone,
				ServiceNames.SetClientPhone);

			await CallWebService(async () => await ServiceManager.Current.Invoke<SetClientMobilePhone>(teenInput));
		}

		public override void CallWebServiceSucceed(OutputData output)
		{
			// update the model
			ClientTorvaBexData teen = TeenHelper.GetSelected();
			teen.NrTelemovel = _phoneNumber;
			TeenHelper.SetSelected(teen);
			
			// set on cache
			EvreTor.Instance.CatCache.MobilePhoneNumber = _phoneNumber;
			
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.TeenPhone, ScreenName.SmsCode);
			
			GoToCatSubscriptionSmsSent();
		}

		public abstract void GoToCatSubscriptionSmsSent();

		/// <summary>
		/// Check if Phone number is valid
		/// </summary>
		/// <param name="phone"></param>
		/// <returns></returns>
		public bool IsPhoneValid(string phone)
		{
			// Accepts exactly nine digits that begin with 9. An eight-digit entry, or one
			// containing spaces or a leading plus, fails. IgnoreCase has no effect because the
			// pattern holds no letters, and $ also matches just before a final newline.
			return Regex.IsMatch(phone, @"^9\d{8}$", RegexOptions.IgnoreCase);
		}
		
		#endregion
    }
}
