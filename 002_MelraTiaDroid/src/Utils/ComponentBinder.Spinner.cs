using System;
using Android.Widget;
using MelraTia.Droid.OtherComponents;
using DorroVan;
using Activity = Android.App.Activity;

namespace MelraTia.Droid.Utils
{
    public static partial class ComponentBinder
    {
        /// <summary>
        /// Shows the dropdown's entries in the spinner, as list rows, with the selected one chosen.
        /// </summary>
        private static void SetSpinner(Spinner spinner, VMUIComponentDropdown dropdownComponent)
        {
            var entries = dropdownComponent.DropdownList.List;
            spinner.Adapter = new GenericAdapter(spinner.Context as Activity, dropdownComponent.DropdownList);
            var selected = entries.FindIndex(entry => (entry as VMListEntryDropdownSubscription)?.TitleLabel.Text == dropdownComponent.SelectedSubscription);
            spinner.SetSelection(Math.Max(selected, 0));
        }
    }
}
