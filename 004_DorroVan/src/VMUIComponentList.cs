using System.Collections.Generic;

namespace DorroVan
{
    /// <summary>
    /// Starts with an empty list so List is never null after construction.
    /// </summary>
    public class VMUIComponentList<T> : VMUIComponent where T : VMListEntry
    {
        /// <summary>
        /// Generic list holding the items that are be shown on this list
        /// </summary>
        public List<T> List { get; set; }

        /// <summary>
        /// Holds the selected item form this list
        /// </summary>
        public T SelectedItem { get; set; }

        public VMUIComponentList()
        {
            List = new List<T>();
        }

        public void RowSelected(int index)
        {
            // The index must be within List, or this throws.
            SelectedItem = List[index];
        }
    }
}
