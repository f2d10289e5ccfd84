/*
 * Offers the current month and the six months before it as statement choices; selecting one stores
 * its month text in CardManager's statement filter and navigates back.
 */
using System;
using System.Collections.Generic;
using DorroVan;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.Language;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CardStatementSelectorViewModel : MultiSelectionViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CardStatementSelectorNav;

        public CardStatementSelectorViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Ecra_Title_ExtratoCartao", "!Extrato de cartão!", TextResource.ECRAS];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cardstatementselector");
            base.ViewWillAppear();
        }

        public override void LoadOptions()
        {
            var items = new List<IVMSelectableItem>();

            // Runs for offsets 0 through 6, giving seven items from the current month backwards,
            // each formatted as two-digit month, slash, four-digit year.
            for (var i = 0; i < 7; i++)
            {
                items.Add(new ResumeData() { ExtractNo = DateTime.Now.AddMonths(-i).ToString(@"MM/yyyy") });
            }

            VMMultipleSelectionManager.Items = items;
            
            base.LoadOptions();
        }

        protected override void OnCellSelectedAction(int index)
        {
            // The as cast gives null for an option that is not ResumeData; the filter is then left
            // unchanged, but SelectedItem is still set to null and the screen still closes.
            var selectedItem = Options[index] as ResumeData;
            if (selectedItem != null)
            {
                CardManager.Instance.CardStatementFilter = selectedItem.ExtractNo;
            }
            VMMultipleSelectionManager.SelectedItem = selectedItem;
            NavigationService.GoBack();
        }
    }
}
