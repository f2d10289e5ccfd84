/*
 * Gives derived screens the localized Euros_Disclaimer text from the CONTROLS resources.
 */
using System.ComponentModel;
using MelraTia.Core.Language;

namespace MelraTia.Core.ViewModels.Base
{
    public class MyProjectBaseViewModel : CABaseViewModel, INotifyPropertyChanged
    {
        public string EurosDisclaimer => LanguageService["Euros_Disclaimer", "!Valores em Euros!", TextResource.CONTROLS];
    }
}
