using System;

namespace DorroVan
{
    /// <summary>
    /// Interface for actions specific to the device that the moving forward container is running on.
    /// </summary>
    public interface IVMDeviceService
    {
        /// <summary>
        /// Start a call a provided phone number.
        /// </summary>
        void DoPhoneCall(string contactName, string phoneNumber);

        /// <summary>
        /// Check if the device can access root files.
        /// </summary>
        bool CanRunRootCommands();

        /// <summary>
        /// Start an email app with an email addressed to the provided email.
        /// </summary>
        void SendEmail(string contactName, string emailAddress);

        /// <summary>
        /// Check if the device has any connection available.
        /// </summary>
        bool ConnectionAvailable();

        /// <summary>
        /// Retrieves what platform the app is running in. (ios or android)
        /// </summary>
        string Platform();

        /// <summary>
        /// Retrieves what the device name is
        /// </summary>
        string DeviceName();

        /// <summary>
        /// Retrieves what the app version is
        /// </summary>
        string AppVersion();

        /// <summary>
        /// Retrieves what the operating system version is
        /// </summary>
        /// <returns>The system version.</returns>
        string OperatingSystemVersion();

        /// <summary>
        /// Determines if the device is able to read the fingerprint.
        /// </summary>
        bool CanReadFingerprint();

        /// <summary>
        /// Determines if the device is able to read the face.
        /// </summary>
        bool CanReadFace();

        /// <summary>
        /// Register the user's choice whether to allow logging in with fingerprint/Face ID or not
        /// </summary>
        /// <param name="shouldLoginWithFingerprint">Bool for if the user chose to login or not with fingerprint/Face ID</param>
        void RegisterShouldLoginWithFingerprint(bool shouldLoginWithFingerprint);

        /// <summary>
        /// Tells if the user should log in with fingerprint/Face ID
        /// </summary>
        /// <returns>Bool value describing if the user should log in with fingerprint/Face ID</returns>
        bool ShouldLoginWithFingerprint();
    }

    /// <summary>
    /// Delegate for output formatters
    /// </summary>
    public delegate string OutputFormatter(string input);

    /// <summary>
    /// Keyboard input types
    /// </summary>
    public enum KeyboardInputType
    {
        /// <summary>
        /// Device-service contract and shared enums for the view layer; OutputFormatter may return
        /// null to keep the current text.
        /// </summary>
        Default, // default type for the platform
        Text, // just text
        TextEmailAddress, // email address
        TextUri, // uri
        Number, // number keyboard
        Phone, // dial-pad/phone keyboard
        Alpha, Alphanumeric, Amount, Decimal, Email, IntegerNumber, Numeric, PhoneOrEmail, StringNumbers
    };

    public enum EntryDetailType
    {
        Title,
        TitleSmall,
        Subtitle,
        SubtitleImage,
        Text,
        MessageWithBackground,
        SmallHeightText,
        TextBold,
        Default, None, Detail, TitleItem, Bold, Central, Justified, Grey, Minimum, Custom, Contacto,
        Alert, Warning, Help, Information, Disclaimer, Free, MESSAGE, DARK_BACKGROUND, DEFAULT_FEEDBACK,
        Separator, SectionSeparator, SmallTextRightAlign, Standard_Small, Negative_Standard_Small
    }

    public enum ButtonType
    {
        Normal, // A normal button
        HeaderButton, // A button on header fixed on center
        HeaderButtonAlignLeft, // A button on header fixed on left
        HeaderButtonAlignRight, // A button on header fixed on right
        Card // A card button
    }

    public enum CardImageOrientation
    {
        Horizontal, // Image on left and data selected
        Vertical, // Image on top and data bellow
        Landscape,
        Portrait,
        Left
    }

    public enum ActionListType
    {
        WithImage, // Action List Item with image and arrow
        WithoutImage, // Action List Item without image and with check box
        DefaultType,
        Nav,
        EnterToTransition,
        RightArrow,
        Horizontal
    }

    public enum PresentationType
    {
        Detail,
        Title,
        Total,
        GiantSubtitle,
        Form,
        DoubleLineDetail,
        Text, Regular, Left, Center, Full, Divider, Amount, AMOUNT, Big, BigBold, ExtraBold,
        FieldDynamic, ArrowWithForeground, WithoutSubTitle, tit_val_linkable_cells
    }

    public enum PresentationTypeInput
    {
        OneLine,
        Wrap,
        Default,
        Number,
        Currency,
        NotesLabel,
        InfoBottomField
    }

    public enum SubtitleInlineType
    {
        Small,
        Big,
        Medium,
        Image,
        SmallAlignRight,
        Default, Standard, Value, Amount, AMOUNT, ExternalAmount, BoldLabel, IconLeft, PURCHASE_PAY,
        Progress, ProgressIconLeft, ProgressWithoutSubTitle
    }

    /// <summary>
    /// A teen's subscription state. The server's names (INVALID, PENDING, ACTIVE) and the screens'
    /// (New, Accept) are other names of the same three states; INSIDE_GR8 is an active
    /// subscription inside GR8.
    /// </summary>
    public enum SubscriptionState
    {
        Create,
        Pending,
        Active,
        INSIDE_GR8,
        New = Create,
        INVALID = Create,
        PENDING = Pending,
        ACTIVE = Active,
        Accept = Active
    }

    /// <summary>
    /// Interface for an item selected from an UIComponentCAPicker
    /// </summary>
    public interface IVMSelectableItem
    {
        string Description { get; }
    }
}

namespace DorroVan
{
    /// <summary>
    /// How a field of an operation's detail is shown.
    /// </summary>
    public enum FieldPresentationType
    {
        Detail,
        Title,
        Total
    }
}
