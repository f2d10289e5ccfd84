/*
 * Turns a list of subscription names into dropdown entries. Picking a row reports the old and new
 * names through OnSelect, then records the new one. It then raises HideEvent and calls
 * UpdateComponent.
 */
using System;
using System.Collections.Generic;

namespace DorroVan
{
    public class VMUIComponentDropdown : VMUIComponent
    {
        public event Action HideEvent;
        public event Action<string, string> OnSelect;

        /// <summary>
        /// Generic list holding the items that are be shown on this list
        /// </summary>
        private VMUIComponentList<VMListEntry> dropdownList;

        /// <summary>
        /// The list is created on first read, so SetList and the row handlers never see null.
        /// </summary>
        public VMUIComponentList<VMListEntry> DropdownList {
            get {
                if (dropdownList == null)
                {
                    dropdownList = new VMUIComponentList<VMListEntry>();
                }
                return dropdownList;
            }
        }

        private string selectedSubscription;

        public string SelectedSubscription {
            get {
                return selectedSubscription;
            }
            set {
                selectedSubscription = value;
            }
        }

        public void SetList(List<string> subscriptions)
        {
            // Replacing the list means repeated SetList calls do not pile up entries.
            DropdownList.List = new List<VMListEntry>();
            foreach (var subscription in subscriptions)
            {
                VMListEntryDropdownSubscription item = new VMListEntryDropdownSubscription(subscription);
                item.Selected = (row) =>
                {
                    // The entry is looked up by row index when the tap happens.
                    var selectedEntry = DropdownList.List[row] as VMListEntryDropdownSubscription;
                    // OnSelect fires before SelectedSubscription changes, so handlers get the
                    // previous name (null on the first pick) and then the new one.
                    OnSelect?.Invoke(SelectedSubscription, selectedEntry.TitleLabel.Text);
                    SelectedSubscription = selectedEntry.TitleLabel.Text;
                    HideEvent?.Invoke();
                    UpdateComponent();
                };
                DropdownList.List.Add(item);
            }
        }
    }
}
