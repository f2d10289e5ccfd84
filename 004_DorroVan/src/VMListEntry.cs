using System;

namespace DorroVan
{
    /// <summary>
    /// One row of a view model's data list. The platform view calls Selected with the row index
    /// when the row is tapped; Select raises SelectedComponentEvent, and a subclass may do more.
    /// </summary>
    public class VMListEntry : VMUIComponent
    {
        public event Action SelectedComponentEvent;

        public Action<int> Selected { get; set; }

        /// <summary>
        /// Whether the user may change the row.
        /// </summary>
        public virtual bool IsEnable { get; set; } = true;

        public virtual void Select(int row)
        {
            SelectedComponentEvent?.Invoke();
        }
    }

    /// <summary>
    /// Sizes the view models give to some entries (an empty row's height, a detail's lines).
    /// </summary>
    public enum VMListEntryId
    {
        Empty = 1,
        EntryFilterTitle
    }

    /// <summary>
    /// Height of the blank row an empty entry draws: VMListEntryEmpty(n) with n in 1..5, or these.
    /// </summary>
    public enum VMListEntrySectionSpacingType
    {
        SmallSpacing = 1,
        TallSpacing = 4
    }
}
