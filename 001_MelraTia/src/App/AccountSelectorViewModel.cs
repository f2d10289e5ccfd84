/*
 * Shows the associated accounts as a list sorted by nickname, or by account number when there is
 * no nickname. Tapping an entry makes that account the selected one and, if it has no stored IBAN
 * yet, fetches it through a web service before navigating back. The result comes back through
 * CallWebServiceSucceed, which stores the IBAN or marks the current transaction as failed.
 * ViewDidLoad must set the tap callback before CreateDataList runs, because each list entry
 * subscribes to it. Both places sort the accounts the same way, so a list index points to the same
 * account in each.
 */
using System;
using System.Linq;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.App
{
    public class AccountSelectorViewModel : BrilaTia
    {
        public override string AnalyticsScreenName { get => AnalyticsEvents.AccountSelectorNav; }

        public string AssociateSubtitle { get => LanguageService["Message_Label_mp_account_choose", "!Escolha uma conta do seu portfolio!", TextResource.MESSAGE]; }

        private Action<int> OnCellSelectedAction { get; set; }

        /// <summary>
        /// Stops a second tap from navigating back again while the first tap is still awaiting the
        /// IBAN call.
        /// </summary>
        private bool _isNavigatingBack;

        public AccountSelectorViewModel() : base()
        {
            Title = LanguageService["Menu_Title_Contas", string.Empty, TextResource.MENUS];
        }

        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();

            BackNavigationEnable = true;

            OnCellSelectedAction = async (int index) =>
            {
                var contas = AccountsManager.AccountAssociatedData.AccountNumbers;
                // Must match the ordering in CreateDataList. For example, with accounts nicknamed
                // "B" and "C" and one unnamed account "A1", index 0 is "A1" in both places.
                var orderedContas = contas.OrderBy(x => x.NickName ?? x.AccountNumber);
                AccountsManager.SelectedAccount = orderedContas.ElementAt(index);
                AccountsManager.SelectedAccount.Selected = true;

                if (String.IsNullOrEmpty(AccountsManager.GetSelectedAccountIBAN()))
                {
                    var input = new AccountNumberData { AccountNumber = AccountsManager.SelectedAccount.AccountNumber };
                    ServiceCalled = nameof(ConsultaNib);
                    // The call is awaited, so navigation starts only after CallWebServiceSucceed
                    // has had the chance to store the IBAN.
                    await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaNib>(input), true, "");
                }

                if (!_isNavigatingBack)
                {
                    _isNavigatingBack = true;
                    AccountsManager.AccountAssociatedData.CustomerBranchOffice = AccountsManager.SelectedAccount.DescBalcao;
                    EvreTor.Instance.NavigationService.GoBackOptional();
                }

            };
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // Any output other than IBANData is recorded as a failed, completed transaction along
            // with its error message.
            if (output is IBANData iBANData)
                AccountsManager.SetSelectedAccountIBAN(iBANData.IBAN);
            else
                TransactionCompletedError(output);
        }

        private void TransactionCompletedError(OutputData output)
        {
            TransactionManager.Current.IsCompleted = true;
            TransactionManager.Current.IsSucceeded = false;
            TransactionManager.Current.ErrorMessage = output.ErrorMessage;
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("accountselector");
            base.ViewWillAppear();
            CreateDataList();
        }

        public override void CreateDataList()
        {
            base.CreateDataList();

            var contas = AccountsManager.AccountAssociatedData.AccountNumbers;
            var orderedContas = contas.OrderBy(x => x.NickName ?? x.AccountNumber);
            foreach (var c in orderedContas)
            {
                var item = new VMListEntryMultiSelectionOption(c.NickName ?? c.AccountNumber);
                item.Selected += OnCellSelectedAction;
                // Highlights the entry whose account number equals that of the selected account,
                // so a selected account must already be set when the list is built.
                item.IsSelected = AccountsManager.SelectedAccount.AccountNumber.Equals(c.AccountNumber);
                DataList.List.Add(item);
            }

            UpdateView();
        }
    }
}
