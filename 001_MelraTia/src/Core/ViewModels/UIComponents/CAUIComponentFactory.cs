/*
 * Builds the shared UI components, each with its label taken from the language service. These are
 * the PIN entry widgets and the confirm button labelled from the btnSeguinte resource. Screens
 * call these helpers so they all get the same layout and text.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using System.Threading.Tasks;
using DorroVan;
using DorroVan.ViewModel.UIComponents;
using DorroVan.ViewModel.UIComponents.UIControls;
namespace MelraTia.Core.ViewModels.UIComponents
{
    public static class CAUIComponentFactory
    {
        /// <summary>
        /// Four one-character fields form a four-character PIN. SMSConfirmationViewModel uses this
        /// one for activation.
        /// </summary>
        public static VMUIComponentPIN StandardPin()
        {
            return new VMUIComponentPIN
            {
                Title = new VMUIComponentLabel
                {
                    Text = EvreTor.Instance.LanguageService["Controls_EditText_txtPIN", string.Empty, TextResource.CONTROLS]
                },
                Pin1 = new VMUIComponentTextField { MaxCharacters = 1 },
                Pin2 = new VMUIComponentTextField { MaxCharacters = 1 },
                Pin3 = new VMUIComponentTextField { MaxCharacters = 1 },
                Pin4 = new VMUIComponentTextField { MaxCharacters = 1 }
            };
        }
        
        /// <summary>
        /// Same layout built on the VMUICatComponentPIN type, with six one-character fields.
        /// </summary>
        public static VMUICatComponentPIN CustomPin()
        {
            return new VMUICatComponentPIN
            {
                Title = new VMUIComponentLabel
                {
                    Text = EvreTor.Instance.LanguageService["Controls_EditText_txtPIN", string.Empty, TextResource.CONTROLS]
                },
                Pin1 = new VMUIComponentTextField { MaxCharacters = 1 },
                Pin2 = new VMUIComponentTextField { MaxCharacters = 1 },
                Pin3 = new VMUIComponentTextField { MaxCharacters = 1 },
                Pin4 = new VMUIComponentTextField { MaxCharacters = 1 },
                Pin5 = new VMUIComponentTextField { MaxCharacters = 1 },
                Pin6 = new VMUIComponentTextField { MaxCharacters = 1 }
            };
        }
        
        /// <summary>
        /// onClick defaults to null, which leaves a button with no handler. RegistrationViewModel
        /// passes Register.
        /// </summary>
        public static VMUIComponentButton ConfirmButton(System.Func<Task> onClick = null)
        {
            return new VMUIComponentButton
            {
                Text = EvreTor.Instance.LanguageService["Controls_Label_btnSeguinte", string.Empty, TextResource.CONTROLS],
                OnClick = onClick
            };
        }
    }
}
