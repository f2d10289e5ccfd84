using System;
using System.Threading.Tasks;

namespace DorroVan
{
    /// <summary>
    /// Toggle state plus change handler.
    /// </summary>
    public class VMUIComponentSwitch : VMUIComponent
    {
     
        /// <summary>
        /// Determines if this button should be active or not
        /// </summary>
        public bool IsDisable { get; set; }
     
        /// <summary>
        /// Determines if this button should be inactive or not
        /// </summary>
        public bool IsEnabled => !IsDisable;
     
        /// <summary>
        /// Determines if this button is in its on state.
        /// </summary>
        public bool IsOn { get; set; }
     
        /// <summary>
        /// Delegate called when user changes the state of this button.
        /// </summary>
        public Func<Task> OnChange { get; set; }
    }
}
