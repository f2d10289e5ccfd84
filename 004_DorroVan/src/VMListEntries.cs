using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorroVan
{
    /// <summary>
    /// A blank row of a given height (1 to 5, or a VMListEntrySectionSpacingType).
    /// </summary>
    public class VMListEntryEmpty : VMListEntry
    {
        /// <summary>
        /// In rows of the list's base height.
        /// </summary>
        public int Height { get; set; }

        public VMListEntryEmpty(int height = 1)
        {
            Height = height;
        }

        public VMListEntryEmpty(VMListEntrySectionSpacingType spacing) : this((int)spacing)
        {
        }
    }

    /// <summary>
    /// The operation's amount row.
    /// </summary>
    public class VMListEntryAmount : VMListEntry
    {
    }

    /// <summary>
    /// The account's balance row.
    /// </summary>
    public class VMListEntryBalance : VMListEntry
    {
    }

    /// <summary>
    /// The place of a challenge in a list; the challenge itself is asked on its own screen.
    /// </summary>
    public class VMListEntryChallenge : VMListEntry
    {
    }

    /// <summary>
    /// A block of text over at most maxLines lines, drawn in the style detailType names.
    /// </summary>
    public class VMListEntryDetail : VMListEntry
    {
        public VMUIComponentLabel DetailLabel { get; set; }

        public VMListEntryDetail(string text, int maxLines = 1, EntryDetailType detailType = EntryDetailType.Default)
        {
            DetailLabel = new VMUIComponentLabel { Text = text, NumberOfLines = maxLines, Type = detailType };
        }

        public override void UpdateComponent()
        {
            DetailLabel.UpdateComponent();
            base.UpdateComponent();
        }
    }

    /// <summary>
    /// A message row, e.g. "no movements", shown when a list has no data.
    /// </summary>
    public class VMListEntryMessage : VMListEntry
    {
        public VMUIComponentLabel MessageLabel { get; set; }

        public VMListEntryMessage(string message)
        {
            MessageLabel = new VMUIComponentLabel { Text = message };
        }
    }

    /// <summary>
    /// A title over a value, laid out as the presentation type says.
    /// </summary>
    public class VMListEntrySubtitle : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; set; }
        public VMUIComponentLabel SubtitleLabel { get; set; }
        public PresentationType Type { get; set; }

        public VMListEntrySubtitle() : this(string.Empty, string.Empty)
        {
        }

        public VMListEntrySubtitle(string title, string subtitle, PresentationType type = PresentationType.Detail)
        {
            TitleLabel = new VMUIComponentLabel { Text = title };
            SubtitleLabel = new VMUIComponentLabel { Text = subtitle };
            Type = type;
        }

        public override void UpdateComponent()
        {
            TitleLabel.UpdateComponent();
            SubtitleLabel.UpdateComponent();
            base.UpdateComponent();
        }
    }

    /// <summary>
    /// A title and its value on one line, with an optional image beside them.
    /// </summary>
    public class VMListEntrySubtitleInline : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; set; }
        public VMUIComponentLabel SubtitleLabel { get; set; }
        public VMUIComponentImage LeftImage { get; set; }
        public SubtitleInlineType Type { get; set; }

        public VMListEntrySubtitleInline(string title, string subtitle, SubtitleInlineType type = SubtitleInlineType.Default, string imageName = null)
        {
            TitleLabel = new VMUIComponentLabel { Text = title };
            SubtitleLabel = new VMUIComponentLabel { Text = subtitle };
            LeftImage = new VMUIComponentImage { ImageName = imageName, IsVisible = imageName != null };
            Type = type;
        }

        public override void UpdateComponent()
        {
            TitleLabel.UpdateComponent();
            SubtitleLabel.UpdateComponent();
            base.UpdateComponent();
        }
    }

    /// <summary>
    /// A labelled text field; the presentation type sets the keyboard of the common kinds.
    /// </summary>
    public class VMListEntryTextInput : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; set; }
        public VMUIComponentTextField InputTextField { get; set; }
        public PresentationTypeInput PresentationType { get; set; }

        public override bool IsEnable
        {
            get => InputTextField.Enable;
            set => InputTextField.Enable = value;
        }

        public VMListEntryTextInput(string title, string placeholder, PresentationTypeInput presentationType = PresentationTypeInput.Default)
        {
            TitleLabel = new VMUIComponentLabel { Text = title };
            InputTextField = new VMUIComponentTextField { PlaceHolder = placeholder };
            if (presentationType == PresentationTypeInput.Number)
                InputTextField.KeyboardType = KeyboardInputType.Number;
            PresentationType = presentationType;
        }

        /// <summary>
        /// A text input for an IBAN: grouped in fours and "PT50" prefixed as it is typed.
        /// </summary>
        public static VMListEntryTextInput Iban(string title, string placeholder)
        {
            var entry = new VMListEntryTextInput(title, placeholder);
            entry.InputTextField = new VMUIComponentNibTextField(true) { PlaceHolder = placeholder };
            return entry;
        }

        public override void UpdateComponent()
        {
            TitleLabel.UpdateComponent();
            InputTextField.UpdateComponent();
            base.UpdateComponent();
        }
    }

    /// <summary>
    /// A labelled on/off switch; onChange runs when the user flips it.
    /// </summary>
    public class VMListEntrySwitch : VMListEntry
    {
        public VMUIComponentLabel TextLabel { get; set; }
        public VMUIComponentSwitch OnOffSwitch { get; set; }

        public VMListEntrySwitch(string text, Func<Task> onChange, bool isOn = false)
        {
            TextLabel = new VMUIComponentLabel { Text = text };
            OnOffSwitch = new VMUIComponentSwitch { IsOn = isOn, OnChange = onChange };
        }
    }

    /// <summary>
    /// A smaller variant of the switch row.
    /// </summary>
    public class VMListEntryMediumSwitch : VMListEntrySwitch
    {
        public VMListEntryMediumSwitch(string text, Func<Task> onChange, bool isOn = false) : base(text, onChange, isOn)
        {
        }
    }

    /// <summary>
    /// A menu row: image, title and the kind of arrow or transition the view draws; tapping it runs
    /// onSelected.
    /// </summary>
    public class VMListEntryActionListType : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; set; }
        public VMUIComponentImage DetailImage { get; set; }
        public ActionListType Type { get; set; }
        public bool IsLast { get; set; }

        public VMListEntryActionListType(string title, string imageName, Func<Task> onSelected, ActionListType type = ActionListType.DefaultType, bool isLast = false)
        {
            TitleLabel = new VMUIComponentLabel { Text = title };
            DetailImage = new VMUIComponentImage { ImageName = imageName };
            Type = type;
            IsLast = isLast;
            if (onSelected != null)
                Selected = row => onSelected();
        }
    }

    /// <summary>
    /// An action row with an image; tapping it runs action.
    /// </summary>
    public class VMListEntryAction : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; set; }
        public VMUIComponentImage DetailImage { get; set; }

        public bool IsLast { get; set; }

        public VMListEntryAction(string title, string imageName, Func<Task> action, bool isLast = false)
        {
            TitleLabel = new VMUIComponentLabel { Text = title };
            DetailImage = new VMUIComponentImage { ImageName = imageName };
            IsLast = isLast;
            Selected = row => action();
        }
    }

    /// <summary>
    /// A contact (phone number or e-mail) with its icon; tapping it runs contactAction.
    /// </summary>
    public class VMListEntryContact : VMListEntryAction
    {
        public VMListEntryContact(string contact, string imageName, Func<Task> contactAction)
            : base(contact, imageName, contactAction)
        {
        }
    }

    /// <summary>
    /// The account holder's name under its title.
    /// </summary>
    public class VMListEntryAccountOwner : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; set; }
        public VMUIComponentLabel NameLabel { get; set; }

        public VMListEntryAccountOwner(string title, string name)
        {
            TitleLabel = new VMUIComponentLabel { Text = title };
            NameLabel = new VMUIComponentLabel { Text = name };
        }
    }

    /// <summary>
    /// A section title with a favourites button (its image and selected image) that runs onClick.
    /// </summary>
    public class VMListEntryBeneficiaryFavsTitle : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; set; }
        public VMUIComponentButton FavsButton { get; set; }

        public VMListEntryBeneficiaryFavsTitle(string title, string imageName, string selectedImageName, Func<Task> onClick)
        {
            TitleLabel = new VMUIComponentLabel { Text = title };
            FavsButton = new VMUIComponentButton { ImageName = imageName, SelectedImageName = selectedImageName, OnClick = onClick };
        }
    }

    /// <summary>
    /// One option of a multiple selection list.
    /// </summary>
    public class VMListEntryMultiSelectionOption : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; set; }
        public bool IsSelected { get; set; }

        public VMListEntryMultiSelectionOption(string title)
        {
            TitleLabel = new VMUIComponentLabel { Text = title };
        }
    }

    /// <summary>
    /// A selector row: its title and the option chosen so far.
    /// </summary>
    public class VMListEntryMultiSelectionSelector : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; set; }
        public VMUIComponentLabel SelectedOptionLabel { get; set; }

        public VMListEntryMultiSelectionSelector(string title, string selectedOption = "")
        {
            TitleLabel = new VMUIComponentLabel { Text = title };
            SelectedOptionLabel = new VMUIComponentLabel { Text = selectedOption };
        }
    }

    /// <summary>
    /// One subscription of the subscription dropdown.
    /// </summary>
    public class VMListEntryDropdownSubscription : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; set; }

        public VMListEntryDropdownSubscription(string subscription)
        {
            TitleLabel = new VMUIComponentLabel { Text = subscription };
        }
    }

    /// <summary>
    /// A row that shows an image.
    /// </summary>
    public class VMListEntryImage : VMListEntry
    {
        public VMUIComponentImage Image { get; set; }

        public VMListEntryImage(VMUIComponentImage image)
        {
            Image = image;
        }
    }

    /// <summary>
    /// A long text (a disclaimer page) shown in a web view.
    /// </summary>
    public class VMListEntryDisclaimer : VMListEntry
    {
        public VMUIComponentWebView WebView { get; set; }

        public VMListEntryDisclaimer(VMUIComponentWebView webView)
        {
            WebView = webView;
        }
    }

    public class VMListEntryButton : VMListEntry
    {
        public VMUIComponentButton Button { get; set; }
    }

    public class VMListEntryConfirm : VMListEntry
    {
        public VMUIComponentButton ConfirmButton { get; set; }
    }

    public class VMListEntrySendEmail : VMListEntryConfirm
    {
    }

    public class VMListEntryConfirmCancel : VMListEntry
    {
        public VMUIComponentButton ConfirmButton { get; set; }
        public VMUIComponentButton CancelButton { get; set; }

        public override void UpdateComponent()
        {
            ConfirmButton?.UpdateComponent();
            CancelButton?.UpdateComponent();
            base.UpdateComponent();
        }
    }

    /// <summary>
    /// Two buttons side by side, or a button and a text on the right (Type).
    /// </summary>
    public class VMListEntryTwoButton : VMListEntry
    {
        public enum TwoButtonType
        {
            Buttons,
            RightText,
            WithArrowForScreenButton
        }

        public TwoButtonType Type { get; set; }
        public VMUIComponentButton OneButton { get; set; }
        public VMUIComponentButton TwoButton { get; set; }
    }

    /// <summary>
    /// A card picture with its holder, number and expiry; CardButton handles the tap.
    /// </summary>
    public class VMListEntryCard : VMListEntry
    {
        public VMUIComponentLabel CardTitle { get; set; }
        public VMUIComponentLabel ActivateCardTitle { get; set; }
        public VMUIComponentButton CardButton { get; set; }
        public bool CardIsActive { get; set; }
        public VMUIComponentLabel CardNameHolder { get; set; }
        public VMUIComponentLabel CardNumber { get; set; }
        public VMUIComponentLabel CardExpireDate { get; set; }
        public VMUIComponentLabel ExpireLabel { get; set; }
        public CardImageOrientation CardImageOrientation { get; set; }
        public bool HasCardWallet { get; set; }
        public bool IsNewCard { get; set; }
    }

    /// <summary>
    /// A bar chart of a partial value against a total (e.g. credit used against the limit).
    /// </summary>
    public class VMListEntryCardChart : VMListEntry
    {
        public VMUIComponentLabel ChartTitle { get; set; }
        public decimal ChartTotalValue { get; set; }
        public decimal ChartParcialValue { get; set; }
        public decimal PercentageValue { get; set; }
        public VMUIComponentLabel ParcialPercentageLabel { get; set; }
        public VMUIComponentLabel ParcialValueLabel { get; set; }
        public VMUIComponentLabel TotalValueLabel { get; set; }
        public VMColor ChartColor { get; set; }
        public VMColor ChartPlaceholderColor { get; set; }
    }

    public class VMListEntryCardDisplay : VMListEntry
    {
        public VMUIComponentLabel CardHolderName { get; set; }
        public VMUIComponentLabel CardHolderNameTitle { get; set; }
        public VMUIComponentLabel CardNumber { get; set; }
        public VMUIComponentLabel CardNumberTitle { get; set; }
        public VMUIComponentImage CardImage { get; set; }
    }

    /// <summary>
    /// One page of a flip view: a title and up to four described values.
    /// </summary>
    public class FlipViewItem
    {
        public string Title { get; set; }
        public string SubItem1Description { get; set; }
        public string SubItem1Value { get; set; }
        public string SubItem2Description { get; set; }
        public string SubItem2Value { get; set; }
        public string SubItem3Description { get; set; }
        public string SubItem3Value { get; set; }
        public string SubItem4Description { get; set; }
        public string SubItem4Value { get; set; }
    }

    public class VMListEntryFlipView : VMListEntry
    {
        public List<FlipViewItem> Items { get; set; } = new List<FlipViewItem>();
    }

    /// <summary>
    /// A teen of the parent's list: name, birth date and the subscription state, with the texts
    /// for each state; TeenButton handles the tap.
    /// </summary>
    public class VMListEntryCatTeens : VMListEntry
    {
        public SubscriptionState TeenState { get; set; }
        public VMUIComponentLabel TeenNameLabel { get; set; }
        public VMUIComponentLabel TeenBirthDateLabel { get; set; }
        public VMUIComponentLabel TeenNameTextLabel { get; set; }
        public VMUIComponentLabel TeenBirthDateTextLabel { get; set; }
        public VMUIComponentLabel TeenStateCreateLabel { get; set; }
        public VMUIComponentLabel TeenStatePendingLabel { get; set; }
        public VMUIComponentLabel TeenStateActiveLabel { get; set; }
        public VMUIComponentButton TeenButton { get; set; }

        public VMListEntryCatTeens(string name, string birthDate, int? state, string createText, string pendingText, string activeText, string nameText, string birthDateText)
        {
            TeenState = MapState(state);
            TeenNameLabel = new VMUIComponentLabel { Text = name };
            TeenBirthDateLabel = new VMUIComponentLabel { Text = birthDate };
            TeenNameTextLabel = new VMUIComponentLabel { Text = nameText };
            TeenBirthDateTextLabel = new VMUIComponentLabel { Text = birthDateText };
            TeenStateCreateLabel = new VMUIComponentLabel { Text = createText };
            TeenStatePendingLabel = new VMUIComponentLabel { Text = pendingText };
            TeenStateActiveLabel = new VMUIComponentLabel { Text = activeText };
            TeenButton = new VMUIComponentButton();
        }

        /// <summary>
        /// The screen state of a teen's subscription state from the server: none yet (null or
        /// invalid) is Create, a subscription inside GR8 counts as Active.
        /// </summary>
        public static SubscriptionState MapState(int? state)
        {
            if (state == null)
                return SubscriptionState.Create;
            var value = (SubscriptionState)state.Value;
            return value == SubscriptionState.INSIDE_GR8 ? SubscriptionState.Active : value;
        }
    }
}
