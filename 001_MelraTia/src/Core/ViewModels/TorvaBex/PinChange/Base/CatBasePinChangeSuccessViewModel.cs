/*
 * Supplies the texts for the PIN-changed success screen; the per-flow subclasses handle its
 * buttons.
 */
using System;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.Base
{
    public abstract class CatBasePinChangeSuccessViewModel : CatBaseSuccessTextViewModel, ICatSuccessTextViewModel
    {
        public override string ViewTitle 
        {
            get => LanguageService["Message_cat_pinchanged_title", default, TextResource.MESSAGE]; 
        }
        public override string SuccessTitle 
        {
            // SuccessTitle reads the same key as ViewTitle, so both titles always show the same
            // text.
            get => LanguageService["Message_cat_pinchanged_title", default, TextResource.MESSAGE]; 
        }
        public override string SuccessMessage 
        {
            get => LanguageService["Message_cat_pinchanged_info", default, TextResource.MESSAGE]; 
        }
            
        public override string ContinueButtonText 
        {
            // The button text comes from an amountitallokmessage key, not a pinchanged one.
            get => LanguageService["Controls_cat_amountitallokmessage_confirm_button_text", default, TextResource.CONTROLS].ToUpper(); 
        }
    }
}
