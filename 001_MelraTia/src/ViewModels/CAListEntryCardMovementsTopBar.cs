/*
 * Holds a top bar row for card movements: a title label and an image button whose click runs the
 * given async action.
 */
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryCardMovementsTopBar : VMListEntry
    {
        public VMUIComponentLabel Title { get; set; }
        public VMUIComponentButton Button { get; set; }

        public CAListEntryCardMovementsTopBar(string title, string buttonImage, System.Func<Task> buttonAction)
        {
            Title = new VMUIComponentLabel
            {
                Text = title
            };

            Button = new VMUIComponentButton();
            Button.ImageName = buttonImage;
            // The Func<Task> is stored unchanged as the click handler.
            Button.OnClick = buttonAction;
        }
    }
}
