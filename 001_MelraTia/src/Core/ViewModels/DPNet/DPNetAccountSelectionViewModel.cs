/*
 * Drives the DP Net account-selection screen. It picks a preferred account, records the chosen
 * account in the shared DP Net cache, and checks with the AberturaDPValidaDO service that the
 * selected product can be opened on that account. The constructor seeds the selected account from
 * the associated MyProject account before it builds the selector entry. Each time the view
 * appears, the selector's account number is copied into EvreTor.Instance.DpNetCache and validated.
 * The service outcome comes back through CallWebServiceSucceed or CallWebServiceFailed, which set
 * HasError and ErrorText and refresh all bindings, and GoToSetAmountAsync then routes to the DP
 * Net or DP Net Super amount screen according to SelectedDP.Type.
 */
using System;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Language;
using MelraTia.Core.Output.DPNet;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet
{
    public class DPNetAccountSelectionViewModel : DPNetBaseViewModel
    {
		/// <summary>
		/// Set once in the constructor. It is true whenever
		/// EvreTor.Instance.ContaAssociadaMyProject is non-null, even if that account has no
		/// ContaProduto.
		/// </summary>
		public readonly bool HasAssociatedDPNetAccount;
      
		public override string AnalyticsScreenName => AnalyticsEvents.DPNetAccountSelectNav;

		public CAListEntryAccountSelector AccountSelectorListEntry { get; private set; }
        
        public string DPNetAccountLabel
        {
            get { return LanguageService["Message_dp_net_account_label", "!Conta!", TextResource.MESSAGE]; }
        }

        public string DPNetAccountTopInfo
        {
            get { return LanguageService["Message_dp_net_account_top_Info", "!A sua conta preferencial já se encontra seleccionada, mas poderá optar por escolher outra.!", TextResource.MESSAGE]; }
        }

		public string DPNetAccountSelectListBtn
        {
            get { return LanguageService["Message_dp_net_account_select_list_btn", "!Associar outra conta!", TextResource.MESSAGE]; }
        }

        public string DPNetTitleText
        {
            get { return LanguageService["Message__dp_net_title", "!DP Net!", TextResource.MESSAGE]; }
        }
        
        public string DPNetPlusTitleText
        {
            get { return LanguageService["Message_dp_net_plus_title", "!DP Net Super!", TextResource.MESSAGE]; }
        }

        public string ButtonText
        {
            get
            {
                return LanguageService["Controls_Buton_dpnet_select_account", "!ASSOCIAR CONTA!", TextResource.CONTROLS].ToUpper();
            }
        }

        public string ErrorText { get; set; }
        public bool HasError { get; set; }

        public DPNetAccountSelectionViewModel() : base()
        {
            GetDPInfo();
            
            Title = DPNetAccountLabel;

            var myProjectAccountSelected = EvreTor.Instance.ContaAssociadaMyProject;

            // ContaProduto holds the account number before its first underscore, so "123456_789"
            // splits to "123456". That number becomes the selected account before the selector
            // entry below is created. A null or blank ContaProduto leaves the selection untouched.
            if (myProjectAccountSelected != null && !string.IsNullOrWhiteSpace(myProjectAccountSelected.ContaProduto))
            {
                var accountNumber = myProjectAccountSelected.ContaProduto.Split('_')[0];
                AccountsManager.SetSelectedAcount(accountNumber);
            }
            
            AccountSelectorListEntry = new CAListEntryAccountSelector
            {
                dashboard = false,
            };

            HasAssociatedDPNetAccount = EvreTor.Instance.ContaAssociadaMyProject != null;
            // The final title depends on the product type: DPNet gets the DP Net title, and any
            // other type gets the DP Net Super title.
            Title = SelectedDP.Type == DPNetEnum.DPNet ? DPNetTitleText : DPNetPlusTitleText;
        }
        
        public async override void ViewWillAppear()
        {
            base.ViewWillAppear();
            
            // This is copied on every appearance, so the cache and the validation below always use
            // the selector's current account.
            EvreTor.Instance.DpNetCache.AssociatedAcount = AccountSelectorListEntry.SelectedAccountNumber;
            
            var inputData = new AberturaDPValidaDOInputData
            {
                NrConta = EvreTor.Instance.DpNetCache.AssociatedAcount,
                Produto = SelectedDP.ProductId
            };
            // ServiceCalled names the request before CallWebService runs it. The reply arrives in
            // CallWebServiceSucceed or CallWebServiceFailed.
            ServiceCalled = "AberturaDPValidaDO";
            await CallWebService(async () => await ServiceManager.Current.Invoke<Services.DPNet.AberturaDPValidaDO>(inputData));
        }
        
        public async System.Threading.Tasks.Task GoToSetAmountAsync()
        {
            if (SelectedDP.Type == DPNetEnum.DPNet)
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetAccountSelectNav, AnalyticsEvents.DPNetChooseAmountNav);
                NavigationService.GoToDPNetSetAmount();
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetAccountSelectNav, AnalyticsEvents.DPNetPlusChooseAmountNav);
                NavigationService.GoToDPNetPlusSetAmount();
            }
        }

	    public void GoToAccountSelector() =>
		    NavigationService.GoToDPNetAccountSelector();

	    public override void ShowHelp()
        {
            string title = LanguageService["Message_dp_net_infotitle", "!Informação!", TextResource.MESSAGE];
            string description = LanguageService["Message_dp_net_infodescription_accountselection", "!Caso pretenda associar outra Conta D.O., seleccione a opção “Associar outra conta”.!", TextResource.MESSAGE];
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetDeadlineConfigurationNav, AnalyticsEvents.DPNetDeadlineConfigurationHelpNav);
            NavigationService.ShowInformationPopup(title, description, LanguageService["Controls_Label_btnFechar", "!Fechar!", TextResource.CONTROLS].ToUpper());
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // Only a validation reply is handled here: it clears an earlier error and refreshes
            // every bound property, while other output types do nothing.
            switch (output)
            {
                case AberturaDPValidaDOOutputData _:
                    HasError = false;
                    RaiseAllPropertiesChanged();
                    break;
            }
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // A failure whose message contains this fixed text is shown inline through ErrorText
            // and HasError and never reaches the base handler, so invalidateApplication is ignored
            // for it. Any other failure goes to the base class.
            if (ex.Message.Contains("Produto não disponível para a Conta"))
            {
                ErrorText = ex.Message;
                HasError = true;
                RaiseAllPropertiesChanged();
                return;
            }
            
            base.CallWebServiceFailed(ex, invalidateApplication);
        }
    }
}
