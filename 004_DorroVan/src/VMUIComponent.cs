using System;

namespace DorroVan
{
    /// <summary>
    /// Base of every UI component: the text, visibility and colours the platform view shows, and the
    /// event that tells the view to redraw.
    /// </summary>
    public class VMUIComponent
    {
        public event Action UpdateComponentEvent;

        public string Text { get; set; }

        public bool IsVisible { get; set; } = true;

        public VMColor TextColor { get; set; }

        public VMColor BackgroundColor { get; set; }

        public string Image { get; set; }

        /// <summary>
        /// Asks the view to redraw this component; subclasses refresh their parts first.
        /// </summary>
        public virtual void UpdateComponent()
        {
            DoUpdateComponent();
        }

        protected void DoUpdateComponent()
        {
            UpdateComponentEvent?.Invoke();
        }

        /// <summary>
        /// Drops every view bound to this component, e.g. when a list cell is reused.
        /// </summary>
        public virtual void ClearUpdateComponentEventSubscriptions()
        {
            UpdateComponentEvent = null;
        }
    }
}
