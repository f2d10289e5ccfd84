/*
 * Abstract base for a text entry step. Subclasses supply the info and button texts, say whether an
 * optional second action exists, and implement validation and the next step. The public Password
 * field holds the entered text.
 */
using System.Threading.Tasks;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.Base
{
    public abstract class CmdACBaseTextInputViewModel : CmdBaseViewModel
    {
        public string Password;

        public abstract string CmdCAOnlinePasswordInfoText { get; }
        public abstract string CmdCAOnlinePasswordButtonText { get; }
        public abstract string CmdCAOnlinePasswordOptionButtonText { get; }

        public abstract bool HasOption { get; }

        public abstract Task NavigateNextAsync();
        /// <summary>
        /// Does nothing unless overridden, which suits screens that have no optional action.
        /// </summary>
        public virtual async Task NavigateOptionAsync() { }
        public abstract bool IsValid();

    }
}
