using System.Threading.Tasks;
using MelraTia.Core.Language;

namespace MelraTia.Core.ViewModels.Cmd.Base
{
    /// <summary>
    /// Base of the e-mail steps of account opening: one text field (TextInput), a confirm button, an
    /// optional second action (empty OptionalButtonText hides it) and cancelling the opening.
    /// </summary>
    public abstract class CmdBaseEmailViewModel : CmdBaseAccountCreationViewModel
    {
        string _textInput;

        public string TextInput
        {
            get => _textInput;
            set => SetProperty(ref _textInput, value);
        }

        public abstract bool HasBackButton { get; }
        public abstract string SubtitleText { get; }
        public abstract string InfoText { get; }
        public abstract string OptionalButtonText { get; }
        public abstract string ConfirmButtonText { get; }

        public string CancelButtonText => LanguageService["Controls_Button_cmd_cancel", "!CANCELAR!", TextResource.CONTROLS].ToUpper();

        protected CmdBaseEmailViewModel()
        {
            Title = LanguageService["Message_Label_cmd_general_maintitle_bold", "!Abertura de conta!", TextResource.MESSAGE];
            BackNavigationEnable = true;
        }

        public abstract bool IsValid();

        /// <summary>
        /// The optional action (e.g. send the code again); none unless overridden.
        /// </summary>
        public virtual Task OnRequestRedoAsync() => Task.CompletedTask;
    }
}
