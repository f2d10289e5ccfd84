/*
 * A list entry that takes either an account number or an IBAN, switches between the two through a
 * pair of toggle buttons, and can open the beneficiaries screen. The two buttons are kept mutually
 * exclusive and drive the text field's NIB mode and the caption above it. A switch made through a
 * button clears the typed value, redraws the parts it changed and raises ClearBeneficiaryEvent.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using meltania.Proxies;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryAccountNumberIBAN : VMListEntry
    {
        /// <summary>
        /// Raised by ClearBeneficiary after every real mode switch; it may have no subscribers.
        /// </summary>
        public event System.Action ClearBeneficiaryEvent;

		public VMUIComponentLabel TitleLabel { get; private set; }

		public VMUIComponentButton IBANButton { get; private set; }
		
		public VMUIComponentButton AccountButton { get; private set; }
		
		public VMUIComponentButton BeneficiariesButton { get; private set; }

		public VMUIComponentNibTextField InputTextField { get; set; }

		public VMUIComponentLabel NumberInputLabel { get; private set; }

        /// <summary>
        /// Reads the account button's state. Setting it flips both buttons and the field's NIB
        /// mode, but unlike AccountSelected it neither clears the input, changes the caption nor
        /// redraws anything.
        /// </summary>
        public bool IsAccount
        {
            get
            {
                return this.AccountButton.IsSelected;
            }

            set
            {
                this.AccountButton.IsSelected = value;
                this.IBANButton.IsSelected = !value;
                this.InputTextField.IsNibTextField = !value;
            }
        }

        /// <summary>
        /// Mirror of IsAccount: true selects IBAN, turns NIB mode on and deselects the account
        /// button, again without clearing the input or redrawing.
        /// </summary>
        public bool IsIBAN
        {
            get
            {
                return this.IBANButton.IsSelected;
            }

            set
            {
                this.IBANButton.IsSelected = value;
                this.AccountButton.IsSelected = !value;
                this.InputTextField.IsNibTextField = value;
            }
        }

		/// <summary>
		/// Starts in account mode, with AccountButton selected, IBANButton not selected and the
		/// caption showing the account label.
		/// </summary>
		public CAListEntryAccountNumberIBAN(string title, string placeholder)
		{
            this.TitleLabel = new VMUIComponentLabel { Text = title };

			this.AccountButton = new VMUIComponentButton { Text = EvreTor.Instance.LanguageService["Controls_Label_rbNrConta", string.Empty, TextResource.CONTROLS], IsSelected = true, OnClick = this.AccountSelected };

            this.IBANButton = new VMUIComponentButton { Text = EvreTor.Instance.LanguageService["Controls_Label_lblNib", string.Empty, TextResource.CONTROLS], IsSelected = false, OnClick = this.IBANSelected };

            // The beneficiaries button has no text of its own; its click runs
            // BeneficiariesSelected.
            this.BeneficiariesButton = new VMUIComponentButton { Text = "", IsSelected = false, OnClick = this.BeneficiariesSelected };

            // IBANButton must already exist here, because IsIBAN reads it; at this point it gives
            // false, so the field starts outside NIB mode.
            this.InputTextField = new VMUIComponentNibTextField(this.IsIBAN) { PlaceHolder = placeholder };

			this.NumberInputLabel = new VMUIComponentLabel { Text = EvreTor.Instance.LanguageService["Controls_Label_lblConta", string.Empty, TextResource.CONTROLS] };
		}

        public async Task IBANSelected()
        {
            // Tapping the mode that is already selected returns early, so the typed value is kept.
            if(this.IsIBAN)
            {
                return;
            }

            this.AccountButton.IsSelected = false;
            this.IBANButton.IsSelected = true;
            this.InputTextField.IsNibTextField = true;
            // Both the field's value and the entry's Text are cleared, so a number typed for one
            // format is not carried into the other.
            this.InputTextField.InputValue = "";

            this.Text = "";

            this.NumberInputLabel.Text = EvreTor.Instance.LanguageService["Controls_Label_lblNib", string.Empty, TextResource.CONTROLS];

            // The entry and each changed component are redrawn before ClearBeneficiary runs.
            this.UpdateComponent();
            this.AccountButton.UpdateComponent();
            this.IBANButton.UpdateComponent();
            this.InputTextField.UpdateComponent();
            this.NumberInputLabel.UpdateComponent();
            this.ClearBeneficiary();
            // The method has no real awaits, so it finishes all of its work before returning a
            // completed task.
            await Task.FromResult(0);
        }
		
        public async Task AccountSelected()
        {
            // Same steps as IBANSelected in the other direction: an early return if already in
            // account mode, then NIB mode off, the input cleared and the account caption restored.
            if (this.IsAccount)
            {
                return;
            }

            this.AccountButton.IsSelected = true;
            this.IBANButton.IsSelected = false;
            this.InputTextField.IsNibTextField = false;
            this.InputTextField.InputValue = "";

            this.Text = "";

            this.NumberInputLabel.Text = EvreTor.Instance.LanguageService["Controls_Label_lblConta", string.Empty, TextResource.CONTROLS];

            this.UpdateComponent();
            this.AccountButton.UpdateComponent();
            this.IBANButton.UpdateComponent();
            this.InputTextField.UpdateComponent();
            this.NumberInputLabel.UpdateComponent();
            this.ClearBeneficiary();
            await Task.FromResult(0);
        }

        public void SetEnabled(bool isEnabled)
        {
            // Only sets IsEnable; no component is redrawn here.
            this.IsEnable = isEnabled;
        }

		public async Task BeneficiariesSelected()
		{
			// The filter setup and the navigation both run on a thread-pool thread through
			// Task.Run.
			await Task.Run(() =>
				{   
					// Chooses the filter by mode: IBAN mode keeps beneficiaries whose Data passes
					// VMValidations.IsValidCAIBAN, and account mode keeps those whose type is
					// Account. The filter and VMCaller are set on BeneficiariesViewModel itself,
					// not on an instance, so they stay in effect until something replaces them.
					if(this.IBANButton.IsSelected)
					{
                        BeneficiariesViewModel.Filter = x=> VMValidations.IsValidCAIBAN(x.Data);
					}
					else
					{
						BeneficiariesViewModel.Filter = x=> x.BeneficiaryTypeId == BeneficiaryType.Account;
					}

					BeneficiariesViewModel.VMCaller = BeneficiariesViewModel.BeneficiaryVMCaller.PelneRex;

                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.IbanNav, AnalyticsEvents.BeneficiariesNav);
					EvreTor.Instance.NavigationService.GoToBeneficiaries();
				});
		}

        public virtual void ClearBeneficiary()
        {
            // Checking for null first means that raising the event with no subscribers does
            // nothing.
            if(this.ClearBeneficiaryEvent != null)
            {
                this.ClearBeneficiaryEvent();
            }
        }
    }
}
