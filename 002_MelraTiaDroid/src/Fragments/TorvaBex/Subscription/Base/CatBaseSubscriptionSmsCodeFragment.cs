/*
 * Same flow as the email code screen but for an SMS code. After the base setup it fills the labels
 * and continue text from the SMS view model. Continue submits the typed code; resend requests a
 * new code, empties the field and reopens the keyboard.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionSmsCodeFragment<T> : BaseCodeCatFragment<T>
        where T : CatBaseSubscriptionSmsCodeViewModel, new()
    {
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            CodeTitle.Text = ViewModel.CodeTitle;

            CodeResend.Text = ViewModel.CodeResend;
            ContinueButton.Text = ViewModel.CodeContinueButtonText;
            CodeInfo.Text = ViewModel.CodeInfo;

        }

        public override void BindClicks()
        {
            base.BindClicks();
            ContinueButton.Click += (sender, args) => ViewModel.SendCode(CodeEditText.Text);

            // Act must implement IShowKeyboardActivity, or the as cast gives null and the keyboard
            // call throws.
            CodeResend.Click += (sender, args) =>
            {
                ViewModel.RequestNewCode();
                CodeEditText.Text = string.Empty;
                (Act as IShowKeyboardActivity).ShowKeyboardForEditText(Act, CodeEditText, null);
            };

        }

    }
}
