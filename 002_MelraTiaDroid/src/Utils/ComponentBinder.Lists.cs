using System;
using Android.Content;
using Android.Widget;
using MelraTia.Droid.OtherComponents;
using DorroVan;
using Activity = Android.App.Activity;

namespace MelraTia.Droid.Utils
{
    public static partial class ComponentBinder
    {
        internal static void Bind(ImageView imageView, VMListEntryContact listEntryContact, Context activity)
        {
            Bind(imageView, listEntryContact.ContactImage.ImageName, activity);
        }

        internal static void Bind(TextView textview_label, VMListEntryContact listEntryContact)
        {
            Bind(textview_label, listEntryContact.ContactLabel);
        }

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
