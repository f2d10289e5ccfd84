using System;
using System.Threading.Tasks;

namespace DorroVan
{
    /// <summary>
    /// Button state and tap handler for the view layer; the platform view reads these properties.
    /// </summary>
    public class VMUIComponentButton : VMUIComponent
    {
        /// <summary>
        /// Type of this button. (Normal, Header Button, Card)
        /// </summary>
        public ButtonType Type { get; set; }

        /// <summary>
        /// Determines if the button should be in the selected state or not.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Determines if the button should be in the enabled state or not.
        /// </summary>
        private bool _isDisabled { get; set; }

        /// <summary>
        /// Disable and Enable write the same backing field as this setter, so all three stay in
        /// step.
        /// </summary>
        public bool IsDisabled
        {
            get
            {
                return _isDisabled;
            }
            set
            {
                _isDisabled = value;
            }
        }

        public bool HasDisabledStyle { get; set; }

        /// <summary>
        /// Deactivate this button.
        /// </summary>
        public void Disable()
        {
            _isDisabled = true;
        }

        /// <summary>
        /// Activates this button.
        /// </summary>
        public void Enable()
        {
            _isDisabled = false;
        }

        /// <summary>
        /// Delegate called when user taps this button.
        /// </summary>
        public Func<Task> OnClick { get; set; }

        /// <summary>
        /// Button's normal skin image name
        /// </summary>
        public string ImageName { get; set; }

        /// <summary>
        /// Selected image name
        /// </summary>
        public string SelectedImageName { get; set; }

        /// <summary>
        /// Button's skin image name for its selected state
        /// </summary>
        public string ImageNameSelected
        {
            // Derived by suffix: an ImageName of "pay" gives "pay_selected"; SelectedImageName is
            // a separate, independent value.
            get
            {
                return $"{ImageName}_selected";
            }
        }
    }
}
