/*
 * A list entry that shows the currently selected account, either as a title with the account
 * number or, when the account has a nickname, as a second title with the nickname and number. The
 * constructor and UpdateComponent both read AccountsManager.SelectedAccount and apply the same
 * visibility rule. Tapping the entry opens the account selector while ActionEnabled is true.
 */
using System;
using MelraTia.App;
using MelraTia.Core;
using MelraTia.Core.Language;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryAccountSelector : VMListEntry
    {
		public VMUIComponentLabel TitleLabel { get; set; }
		public VMUIComponentLabel AccountNumberLabel { get; set; }
        public VMUIComponentLabel TitleForNicknameAccountLabel { get; set; }
        public VMUIComponentLabel AccountNumberForNicknameAccountLabel { get; set; }
        public VMUIComponentLabel AccountNicknameLabel { get; set; }
        public VMUIComponentImage IconImage { get; set; }
        public bool ActionEnabled { get; set; }
        /// <summary>
        /// Reads from the CapAccounts cache when UseCapAccountsCache is set and from
        /// AccountsManager otherwise; the labels are always filled from AccountsManager, whichever
        /// source this property uses.
        /// </summary>
        public string SelectedAccountNumber
        {
            get
            {
                if(UseCapAccountsCache)
                {
                    return EvreTor.Instance.CapAccounts.SelectedAccount.NrConta;
                }
                else return AccountsManager.SelectedAccount.AccountNumber;
            }
        }
        /// <summary>
        /// Set to false on every UpdateComponent; nothing else here reads it.
        /// </summary>
        public bool dashboard { get; set; }
        public bool UseCapAccountsCache { get; set; }

        public CAListEntryAccountSelector(string title) 
        {
            this.ActionEnabled = true;

            this.IconImage = new VMUIComponentImage { ImageName = "seta_cinza" };


            // SelectedAccount must be non-null here, because its fields are read straight away.
            AlriTo.Core.Data.ConsultaContasAssociadasV2ContaData account = AccountsManager.SelectedAccount;

            // Blank or whitespace-only nicknames count as none. NickName "  " shows TitleLabel and
            // AccountNumberLabel and hides the three nickname labels, while a non-blank nickname
            // does the opposite.
            this.TitleLabel = new VMUIComponentLabel { Text = title.ToUpper(), IsVisible = string.IsNullOrWhiteSpace(account.NickName) };

            this.AccountNumberLabel = new VMUIComponentLabel { Text = account.AccountNumber, IsVisible = string.IsNullOrWhiteSpace(account.NickName) };

            this.TitleForNicknameAccountLabel = new VMUIComponentLabel { Text = title.ToUpper(), IsVisible = !string.IsNullOrWhiteSpace(account.NickName) };

            this.AccountNicknameLabel = new VMUIComponentLabel { Text = string.IsNullOrWhiteSpace(account.NickName) ? string.Empty : account.NickName, IsVisible = !string.IsNullOrWhiteSpace(account.NickName) };

            this.AccountNumberForNicknameAccountLabel = new VMUIComponentLabel { Text = account.AccountNumber, IsVisible = !string.IsNullOrWhiteSpace(account.NickName) };
            
            // Assigned rather than added, so this is the only Selected handler set here; while
            // ActionEnabled is false, taps do nothing.
            this.Selected = (int a) =>
                {
                    if(this.ActionEnabled)
                    {
                        EvreTor.Instance.NavigationService.GoToAccountSelector();
                    }
                };
        }

        /// <summary>
        /// Passes the localized account-number caption, uppercased here and again by the other
        /// constructor, which leaves it unchanged.
        /// </summary>
        public CAListEntryAccountSelector() : this(EvreTor.Instance.LanguageService["Controls_Label_rbNrConta", string.Empty, TextResource.CONTROLS].ToUpper())
        {
        }

        /// <summary>
        /// Re-reads the selected account so the entry follows a change made elsewhere, refreshes
        /// the texts and visibility by the nickname rule, then redraws the base and every label.
        /// The title texts keep their values from construction, and IconImage is not redrawn here.
        /// </summary>
        public override void UpdateComponent()
        {
            this.dashboard = false;

            AlriTo.Core.Data.ConsultaContasAssociadasV2ContaData account = AccountsManager.SelectedAccount;

            this.AccountNumberLabel.Text = account.AccountNumber;

            this.AccountNicknameLabel.Text = string.IsNullOrWhiteSpace(account.NickName) ? string.Empty : account.NickName;

            this.AccountNumberForNicknameAccountLabel.Text = account.AccountNumber;

            this.TitleLabel.IsVisible = string.IsNullOrWhiteSpace(account.NickName);

            this.AccountNumberLabel.IsVisible = string.IsNullOrWhiteSpace(account.NickName);

            this.TitleForNicknameAccountLabel.IsVisible = !string.IsNullOrWhiteSpace(account.NickName);

            this.AccountNicknameLabel.IsVisible = !string.IsNullOrWhiteSpace(account.NickName);

            this.AccountNumberForNicknameAccountLabel.IsVisible = !string.IsNullOrWhiteSpace(account.NickName);

            // The base is redrawn first, then each label separately.
            base.UpdateComponent();
            this.TitleLabel.UpdateComponent();
            this.AccountNumberLabel.UpdateComponent();
            this.TitleForNicknameAccountLabel.UpdateComponent();
            this.AccountNicknameLabel.UpdateComponent();
            this.AccountNumberForNicknameAccountLabel.UpdateComponent();
        }

        /// <summary>
        /// Clears the subscriptions of the base and of all six child components, including
        /// IconImage.
        /// </summary>
        public override void ClearUpdateComponentEventSubscriptions()
        {
            base.ClearUpdateComponentEventSubscriptions();
            this.TitleLabel.ClearUpdateComponentEventSubscriptions();
            this.AccountNumberLabel.ClearUpdateComponentEventSubscriptions();
            this.TitleForNicknameAccountLabel.ClearUpdateComponentEventSubscriptions();
            this.AccountNumberForNicknameAccountLabel.ClearUpdateComponentEventSubscriptions();
            this.AccountNicknameLabel.ClearUpdateComponentEventSubscriptions();
            this.IconImage.ClearUpdateComponentEventSubscriptions();
        }
    }
}
