/*
 * Holds a selector row that shows a title, an arrow icon and the current choice from Items. A
 * choice made elsewhere reaches it through the static VMMultipleSelectionManager when
 * UpdateComponent runs. A choice made in code goes through SetSelectItem.
 */
using System.Collections.Generic;
using DorroVan;

namespace MelraTia.ViewModels
{
    public partial class CAListEntryGenericSelector : VMListEntry
    {
        public List<IVMSelectableItem> Items { get; set; }

        protected IVMSelectableItem selectedItem;
        public IVMSelectableItem SelectedItem
        {
            get { return selectedItem; }
            set { selectedItem = value; }
        }
        
        public VMUIComponentLabel SelectedItemLabel { get; }

        public VMUIComponentLabel TitleLabel { get; }
        public VMUIComponentImage IconImage { get; private set; }

        public CAListEntryGenericSelector(string title, IVMSelectableItem selectedItem = null, string placeholder = null)
        {
            IconImage = new VMUIComponentImage {ImageName = "seta_cinza"};
            this.selectedItem = selectedItem;
            // Shows the selected item's description if there is one, else the placeholder, else an
            // empty string.
            SelectedItemLabel = new VMUIComponentLabel { Text = selectedItem != null ? selectedItem.Description : placeholder ?? string.Empty };
            TitleLabel = new VMUIComponentLabel { Text = title };
            Selected = Select;
            Items = new List<IVMSelectableItem>();
        }

        /// <summary>
        /// A pending choice in the manager takes over SelectedItem, and the manager's Items are
        /// cleared. The label is refreshed only when a selection exists, so a null selection keeps
        /// the old text.
        /// </summary>
        public override void UpdateComponent()
        {
            if (VMMultipleSelectionManager.SelectedItem != null)
            {
                SelectedItem = VMMultipleSelectionManager.SelectedItem;
                VMMultipleSelectionManager.Items = null;
            }
            if (SelectedItem != null)
            {
                SelectedItemLabel.Text = selectedItem.Description;
                
                SelectedItemLabel.UpdateComponent();
            }
            base.UpdateComponent();
        }

        public bool SetSelectItem(System.Predicate<IVMSelectableItem> predicate)
        {
            SelectedItem = Items.Find(predicate);
            // Clearing the manager's choice stops the next UpdateComponent from replacing this
            // selection with an older one.
            VMMultipleSelectionManager.SelectedItem = null;
            return SelectedItem != null;
        }

        public IVMSelectableItem GetSelectItem(System.Predicate<IVMSelectableItem> predicate)
        {
            // Searches Items without changing the selection. It returns null when nothing matches.
            return Items.Find(predicate);
        }
    }
}
