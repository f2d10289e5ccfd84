/*
 * Supplies the texts for the set-PIN screen, where the new PIN is first typed; each flow's
 * subclass saves that PIN and moves on to confirmation.
 */
using System;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.ViewModels.TorvaBex.OTP;
using MelraTia.Core.ViewModels.UIComponents;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.Base
{
    public abstract class CatBasePinChangeSetPinViewModel: CatBasePinViewModel
    {

        /// <summary>
        /// For a string, default is null, so unlike the confirm screen no literal text goes with
        /// the key.
        /// </summary>
        public override string PinTitleText => LanguageService["Message_cat_setpin_title", default, TextResource.MESSAGE];
        public override string PinInfoText => LanguageService["Message_cat_setpin_info", default, TextResource.MESSAGE];


        public string SetPinFootNote0 => LanguageService["Message_cat_setpin_footnote_0", default, TextResource.MESSAGE];
        /// <summary>
        /// Property names and key indices differ by one: LostCardFootNote2 reads footnote_1 and
        /// LostCardFootNote3 reads footnote_2.
        /// </summary>
        public string LostCardFootNote2 => LanguageService["Message_cat_setpin_footnote_1", default, TextResource.MESSAGE];
        public string LostCardFootNote3 => LanguageService["Message_cat_setpin_footnote_2", default, TextResource.MESSAGE];

        public override string PinButtonText => LanguageService["Controls_cat_setpin_next_button_text", default, TextResource.CONTROLS].ToUpper();

    }
}
