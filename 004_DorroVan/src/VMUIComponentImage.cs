/*
 * Names an image and derives its selected-state name by appending "_selected".
 */
namespace DorroVan
{

    public class VMUIComponentImage : VMUIComponent
    {
        public string ImageName { get; set; }
        public string ImageSelectedName => ImageName + "_selected";
    }
}
