/*
 * Lists the accounts in EvreTor.Instance.CapAccounts by NrConta and pre-marks the selected one. A
 * tap makes the tapped account the selection and navigates back. The list is rebuilt on each
 * ViewWillAppear. The tap handler sorts the stored accounts by the same key, so the tapped index
 * maps to the same account that was shown.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DorroVan;
using MelraTia.Core.Language;
using meltania.Proxies.CAPronto;
using MelraTia.Core.Utils;

namespace MelraTia.App
{
	public class CapAccountSelectorViewModel : BrilaTia
	{
		private Action<int> OnCellSelectedAction { get;set;}
		public CapAccountSelectorViewModel()
		{
			Title = LanguageService["Menu_Title_Contas", "!Contas!", TextResource.MENUS];
		}

		#region App Analytics Properties
		public override string AnalyticsScreenName => AnalyticsEvents.AccountSelectorNav;
		#endregion

		public string AssociateSubtitle => LanguageService["Message_Label_cap_account_choose", "!Escolha uma conta do seu portfolio!", TextResource.MESSAGE];



		#region Event redefinition

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			BackNavigationEnable = true; 

			OnCellSelectedAction = (index) =>
			{
				var capAccounts = EvreTor.Instance.CapAccounts.Accounts;
				var accountsOrdered = capAccounts.OrderBy(x => x.NrConta);
				var orderedList = new List<Account>(accountsOrdered);
				// Writes the sorted list back, so Accounts stays in display order. The index from
				// the entry matches only because both places sort by NrConta.
				EvreTor.Instance.CapAccounts.Accounts = orderedList;
				EvreTor.Instance.CapAccounts.SelectedAccount = orderedList.ElementAt(index);
				EvreTor.Instance.NavigationService.GoBackOptional();
			};
		} 


	    public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capaccountselector");
            base.ViewWillAppear();
            CreateDataList();
        }

		#endregion

		#region Task redefinition

		public override void CreateDataList()
		{
			base.CreateDataList();

			var capAccounts = EvreTor.Instance.CapAccounts.Accounts;

			var accountsOrdered = capAccounts.OrderBy(x => x.NrConta);


			foreach (var account in accountsOrdered)
			{
				var entry = new VMListEntryMultiSelectionOption(account.NrConta);
				// The handler is assigned in ViewDidLoad. If CreateDataList ran before that, these
				// entries would get no handler.
				entry.Selected += OnCellSelectedAction;

				// Jira 1336 - Selecionar a conta no acto da obtenção de resultados da ws caso a conta que está seja igual a anterior
				entry.IsSelected = EvreTor.Instance.CapAccounts.SelectedAccount.NrConta.Equals(account.NrConta);
				DataList.List.Add(entry);
			}
			UpdateView();
		}

		#endregion		

	}
}
