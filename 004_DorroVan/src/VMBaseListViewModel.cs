namespace DorroVan
{
    /// <summary>
    /// View Model representing a view that contains a list (Ex: View with a list of all Movements from the current month). 
    /// </summary>
    public class VMBaseListViewModel : VMBaseViewModel
    {
        /// <summary>
        /// A generic list of the entries that should be displayed on this screen
        /// </summary>
        public VMUIComponentList<VMListEntry> DataList { get; set; }

        /// <summary>
        /// Method that builds the data list of movement objects
        /// </summary>
        public virtual void CreateDataList()
        {
            // Overrides build their own list; this base version leaves it empty.
            DataList = new VMUIComponentList<VMListEntry>();
        }

        /// <summary>
        /// Method to activate the message when there's no data to be displayed in the list.
        /// </summary>
        /// <param name="message">Message to be displayed in the list</param>
        public void ShowDataUnavailable(string message)
        {
            // Replaces any existing entries so the message is the only row shown.
            DataList = new VMUIComponentList<VMListEntry>();

            var messageEntry = new VMListEntryMessage(message);

            DataList.List.Add(messageEntry);

            // The view is refreshed only after the list holds the message entry.
            UpdateView();
        }
    }
}
