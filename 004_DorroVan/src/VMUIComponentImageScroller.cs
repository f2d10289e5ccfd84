using System.Collections.Generic;

namespace DorroVan
{
    /// <summary>
    /// Fields rather than properties; CurrentImage is not checked to be in ScrollableImages.
    /// </summary>
    public class VMUIComponentImageScroller : VMUIComponent
    {
        /// <summary>
        /// Collection of images that can be scrolled
        /// </summary>
        public List<VMUIComponentImage> ScrollableImages;

        /// <summary>
        /// Selected image in scrollable images
        /// </summary>
        public VMUIComponentImage CurrentImage;
    }
}
