/*
 * Payment-method list entry that, on each update, adopts the item picked in
 * VMMultipleSelectionManager, shows its description on the label, then finishes through
 * DoUpdateComponent.
 */
using System;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryPaymentMethodSelector : CAListEntryGenericSelector
    {
        public CAListEntryPaymentMethodSelector(String title, IVMSelectableItem selectedItem = null, String placeholder = null) : base(title, selectedItem, placeholder)
        {
            
        }

        public override void UpdateComponent()
        {
            if (VMMultipleSelectionManager.SelectedItem != null)
            {
                SelectedItem = VMMultipleSelectionManager.SelectedItem;

                // Only Items is cleared; the manager's SelectedItem stays set, so the check below
                // still passes.
                VMMultipleSelectionManager.Items = null;
            }

            if (SelectedItem != null)
            {
                if (VMMultipleSelectionManager.SelectedItem != null)
                {
                    SelectedItemLabel.Text = selectedItem.Description;
                }

                SelectedItemLabel.UpdateComponent();
            }

            // Runs after the label refresh whether or not anything was selected.
            DoUpdateComponent();
        }
    }
}
