using System;
using System.Collections.Generic;

namespace DorroVan
{
    /// <summary>
    /// Hands the options of a selector to the shared selection screen and the chosen one back.
    /// Update, when set, runs once as a choice is made (before the selection screen goes back,
    /// so the form reads the choice when it appears again), else as the selection screen closes.
    /// </summary>
    public static class VMMultipleSelectionManager
    {
        public static List<IVMSelectableItem> Items { get; set; }

        private static IVMSelectableItem selectedItem;

        public static IVMSelectableItem SelectedItem
        {
            get => selectedItem;
            set
            {
                selectedItem = value;
                var update = Update;
                if (value == null || update == null) return;
                Update = null;
                update();
            }
        }

        public static Action Update { get; set; }

        public static void Reset()
        {
            Items = null;
            SelectedItem = null;
            Update = null;
        }
    }
}
