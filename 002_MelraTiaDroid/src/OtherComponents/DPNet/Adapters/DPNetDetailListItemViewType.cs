namespace MelraTia.Droid.OtherComponents.DPNet.Adapters
{
    /// <summary>
    /// Kinds of rows in the deposit detail list, in the numbers the adapter switches on: the
    /// table first, then section titles and their movements.
    /// </summary>
    public enum DPNetDetailListItemViewType
    {
        Table, SectionTitle, ListItem
    }
}
