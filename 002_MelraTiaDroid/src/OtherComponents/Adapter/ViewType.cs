namespace MelraTia.Droid.OtherComponents.Adapter
{
    /// <summary>
    /// Kinds of rows in the "for me" menu: a section header or one of its options.
    /// </summary>
    public enum ViewType
    {
        Section, Option
    }
}
