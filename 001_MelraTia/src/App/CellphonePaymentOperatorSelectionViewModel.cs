/*
 * View model for choosing an operator for a communications payment; the constructor enables back
 * navigation and sets a localized title, and each appearance records a location ID, runs base
 * appearance logic, then rebuilds the list.
 */
using System;
using MelraTia.Core.Language;
using MelraTia.Core.Models;
using MelraTia.Core.Utils;

namespace MelraTia.App
{
	public class CellphonePaymentOperatorSelectionViewModel : BrilaTia
	{
		public override string AnalyticsScreenName => AnalyticsEvents.CellPhonePaymentOperatorSelectorNav;

		public CellphonePaymentOperatorSelectionViewModel()
		{
			BackNavigationEnable = true;

			Title = LanguageService["Menu_Title_PagamentoComunicacoes", "!Pagamento de Comunicações!", TextResource.MENUS];
		}

		public override void ViewWillAppear ()
		{
			// The ID is set before base.ViewWillAppear, so it is already in place when the base
			// logic runs.
			EvreTor.Instance.LocationID = GetLocationIDString("operatorselector");

			base.ViewWillAppear ();

			CreateDataList();
		}

		public Action<int> OnCellSelectedAction { get; set; }


        public override void CreateDataList ()
        {
            // The base class rebuilds the list before UpdateView, so the refresh shows the new
            // data.
            base.CreateDataList();
            UpdateView();
        }
	}
}
