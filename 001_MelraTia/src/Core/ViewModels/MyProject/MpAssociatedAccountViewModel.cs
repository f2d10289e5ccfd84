/*
 * Drives the screen where the user confirms which account funds a new savings goal. The
 * constructor reads the shared `EvreTor` singleton, preselects the already associated account in
 * `AccountsManager`, and records whether an association exists. When the view appears, it fetches
 * that account's balance and flags an error if the authorized balance is below the goal's
 * reinforcement amount. It then raises change notifications for every property so the bindings
 * pick up the flag.
 */
using meltania.Proxies.MyProject;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject
{
    public class MpAssociatedAccountViewModel : MyProjectBaseViewModel
    {
        /// <summary>
        /// Set only in the constructor. It is true whenever the singleton holds an associated
        /// account object, even if that object's product account string is blank and nothing was
        /// preselected.
        /// </summary>
        public readonly bool HasAssociatedMyProjectAccount;

        public override string AnalyticsScreenName => AnalyticsEvents.MpAssociatedAccountNav;

        #region Labels

        public string AssociatedTitle
        {
            get => LanguageService["Message_Label_mp_account_accountdo", "!Conta D.O. Associada!", TextResource.MESSAGE];
        }

        public string AssociatedAccount
        {
            get => LanguageService["Message_Label_mp_account_account", "!Conta!", TextResource.MESSAGE];
        }

        public string AssociatedChangeButton
        {
            get => LanguageService["Message_Label_mp_account_another", "!Associar outra conta!", TextResource.MESSAGE];
        }

        public string AssociatedButton
        {
            get => LanguageService["Controls_Buton_mp_associateaccount", "!ASSOCIAR CONTA!", TextResource.CONTROLS].ToUpper();
        }

        public string UnsufficientBalanceError
        {
            get => LanguageService["Message_Label_mp_validation1", "!A conta D.O. não dispõe de saldo suficiente para constituir o montante inicial de objectivo.!", TextResource.MESSAGE];
        }

        #endregion

        /// <summary>
        /// Gets or sets the account selector list entry.
        /// </summary>
        /// <value>The account selector list entry.</value>
        public CAListEntryAccountSelector AccountSelectorListEntry { get; private set; }


        public bool HasError { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MpAssociatedAccountViewModel"/> class.
        /// </summary>
        public MpAssociatedAccountViewModel()
        {
            var contaAssociada = EvreTor.Instance.ContaAssociadaMyProject;
            if (contaAssociada != null && !string.IsNullOrWhiteSpace(contaAssociada.ContaProduto))
            {
                // Only the part before the first underscore is used as the account number. For
                // example, "123_ABC" gives "123", and a string with no underscore is used whole.
                var value = contaAssociada.ContaProduto.Split('_')[0];

                AccountsManager.SetSelectedAcount(value);
            }

            // Setting `dashboard` to false configures the selector for this flow rather than the
            // dashboard.
            AccountSelectorListEntry = new CAListEntryAccountSelector
            {
                dashboard = false
            };
            
            HasAssociatedMyProjectAccount = EvreTor.Instance.ContaAssociadaMyProject != null;
        }

        public override void ViewWillAppear()
        {
            // The location ID is set before the base call, so anything the base class does on
            // appearance already sees this screen's ID.
            EvreTor.Instance.LocationID = GetLocationIDString("mpassociatedaccount");
            
            base.ViewWillAppear();            
        }
		
        /// <summary>
        /// `async void` means callers cannot await this method, and an exception from the balance
        /// call is not returned to the caller. It relies on `AccountsManager.SelectedAccount` being
        /// non-null at this point.
        /// </summary>
        public override async void ViewDidAppear()
        {
            var balance = await BalanceManager.GetBalanceForAccount(AccountsManager.SelectedAccount.AccountNumber);
            
            // A null balance never raises the error. Worked example: authorized balance 50 with a
            // reinforcement amount of 100 sets `HasError` to true; a balance of 100 or more leaves
            // it false.
            HasError = balance != null && balance.authorizedBalance < EvreTor.Instance.GoalCache.ReinforcementAmount;
            
            RaiseAllPropertiesChanged();
        }

        public void GoToMpDocumentation()
        {
            NavigationService.GoToMpDocumentation();
            // Analytics records the move from this screen to documentation after navigation has
            // been requested.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAssociatedAccountNav, AnalyticsEvents.MpDocumentationNav);

        }
    }
}
