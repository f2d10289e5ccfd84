/*
 * Fills the email code screen's title, info text, resend label and continue button from the view
 * model after the base setup. Continue submits the typed code through SendCode; resend asks for a
 * new code, empties the field and reopens the keyboard on it.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionEmailCodeFragment<T> : BaseCodeCatFragment<T>
        where T : CatBaseSubscriptionEmailCodeViewModel, new()
    {
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            CodeTitle.Text = ViewModel.CodeTitle;
            CodeInfo.Text = ViewModel.CodeInfo;
            CodeResend.Text = ViewModel.CodeResend;
            ContinueButton.Text = ViewModel.CodeContinueButtonText;
        }

        public override void BindClicks()
        {
            base.BindClicks();
            ContinueButton.Click += (sender, args) => ViewModel.SendCode(CodeEditText.Text);

            // Act must implement IShowKeyboardActivity; otherwise the as cast yields null and the
            // keyboard call throws.
            CodeResend.Click += (s, e) =>
            {
                ViewModel.RequestNewCode();
                CodeEditText.Text = string.Empty;
                (Act as IShowKeyboardActivity).ShowKeyboardForEditText(Act, CodeEditText, null);
            };
        }

    }
}
