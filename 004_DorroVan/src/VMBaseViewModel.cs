using System;

namespace DorroVan
{
    /// <summary>
    /// Base class from which all Views Models should inherit.
    /// </summary>
    public class VMBaseViewModel
    {
        #region Events
        /// <summary>
        /// Event called to update the view controllers' views.
        /// </summary>

        public event Action UpdateViewEvent;

        /// <summary>
        /// Called to update the view controllers' views.
        /// </summary>
        public virtual void UpdateView()
        {
            // Raises UpdateViewEvent only when a view has subscribed; with none it does nothing.
            if (UpdateViewEvent != null)
            {
                UpdateViewEvent();
            }
        }
        #endregion

        #region Navigation
        /// <summary>
        /// Default lifecycle hooks do nothing, and back navigation is allowed unless a subclass
        /// overrides it.
        /// </summary>
        protected bool IsVisible { get { return true; } }
        public virtual bool IsBackNavigationPossible { get { return true; } }
        public string Title { get; set; }
        #endregion

        #region Public methods
        /// <summary>
        /// Configure the navigation 
        /// </summary>
        public virtual bool CanNavigateBack()
        {
            return true;
        }

        /// <summary>
        /// Configure the navigation 
        /// </summary>
        public virtual void OnNavigateBack()
        {

        }

        /// <summary>
        /// Called upon when the view controller is created.
        /// </summary>
        public virtual void OnCreateView() { }
        
        /// <summary>
        /// Called upon when the view controller is about to appear.
        /// </summary>
        public virtual void OnWillEnterView() { }
        
        /// <summary>
        /// Called upon after the view controller has appeared.
        /// </summary>
        public virtual void OnDidEnterView() { }

        /// <summary>
        /// Called upon when the view controller is about to disappear.
        /// </summary>
        public virtual void OnWillExitView() { }

        /// <summary>
        /// Called upon after the view controller has disappeared.
        /// </summary>
        public virtual void OnDidExitView() { }
        #endregion
    }
}
