using System;
using System.Collections.Generic;

namespace DorroVan
{
    /// <summary>
    /// Hands the options of a selector to the shared selection screen and the chosen one back.
    /// Update, when set, runs once as the selection screen closes.
    /// </summary>
    public static class VMMultipleSelectionManager
    {
        public static List<IVMSelectableItem> Items { get; set; }

        public static IVMSelectableItem SelectedItem { get; set; }

        public static Action Update { get; set; }

        public static void Reset()
        {
            Items = null;
            SelectedItem = null;
            Update = null;
        }
    }
}
