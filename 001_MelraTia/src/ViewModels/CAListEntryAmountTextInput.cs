/*
 * Amount entry whose base builds a Number-type text input; the constructor then replaces
 * InputTextField with a VMUIComponentAmountTextField that has the same placeholder.
 */
using MelraTia.App;
using MelraTia.Core;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryAmountTextInput : VMListEntryTextInput
    {
        public CAListEntryAmountTextInput(string title, string placeholder = "") : base(title, placeholder, PresentationTypeInput.Number)
        {
            this.InputTextField = new VMUIComponentAmountTextField(placeholder);
        }   
    }
}
