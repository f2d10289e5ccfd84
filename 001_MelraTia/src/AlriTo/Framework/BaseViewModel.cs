using DorroVan;

namespace AlriTo.Core.ViewModel
{
    /// <summary>
    /// Root of the app's view models: the screen's list and title (from DorroVan), the lifecycle the
    /// platform calls as the screen loads, appears and goes, and back navigation.
    /// </summary>
    public abstract class BaseViewModel : VMBaseListViewModel
    {
        /// <summary>
        /// Whether the back button may leave this screen.
        /// </summary>
        public bool BackNavigationEnable { get; set; }

        /// <summary>
        /// Whether the screen is left off the back stack, so back skips it.
        /// </summary>
        public bool ShouldNotBeAddedToNavigationStack { get; set; }

        /// <summary>
        /// The name analytics records this screen under.
        /// </summary>
        public virtual string AnalyticsScreenName => GetType().Name;

        public virtual void ViewDidLoad()
        {
        }

        public virtual void ViewWillAppear()
        {
        }

        public virtual void ViewDidAppear()
        {
        }

        public virtual void ViewWillDisappear()
        {
        }

        /// <summary>
        /// Whether back may leave the screen; popOne tells if it goes to the previous screen only.
        /// </summary>
        public virtual bool CanNavigateBack(out bool popOne)
        {
            popOne = true;
            return BackNavigationEnable;
        }

        public virtual void NavigateBack()
        {
        }

        /// <summary>
        /// The id of a screen for the help and analytics, e.g. "android_login".
        /// </summary>
        public string GetLocationIDString(string screen) =>
            AlriTo.Core.Utils.Environment.DeviceInfo.GetDeviceInfo().Platform.ToString().ToLowerInvariant() + "_" + screen;
    }
}
