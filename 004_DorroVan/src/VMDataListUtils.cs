using System.Collections.Generic;

namespace DorroVan
{
    /// <summary>
    /// Places an entry next to another one of a data list; an entry already in the list is moved,
    /// and a reference entry not in the list puts it at the end.
    /// </summary>
    public static class VMDataListUtils
    {
        public static void InsertBelow(this List<VMListEntry> list, VMListEntry entry, VMListEntry above)
        {
            list.Remove(entry);
            var index = list.IndexOf(above);
            list.Insert(index < 0 ? list.Count : index + 1, entry);
        }

        public static void InsertAbove(this List<VMListEntry> list, VMListEntry entry, VMListEntry below)
        {
            list.Remove(entry);
            var index = list.IndexOf(below);
            list.Insert(index < 0 ? list.Count : index, entry);
        }
    }
}
