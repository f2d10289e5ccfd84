namespace MelraTia.Droid.Activities.Cmd
{
    /// <summary>
    /// The account-opening steps in the order they are shown; the value is the 0-based step the
    /// view model's subtitles are numbered by.
    /// </summary>
    public enum CmdAccountCreationProgress
    {
        KnowUser,
        AccessRequest,
        Branch,
        SetPin,
        ConfirmPin,
        SetPassword,
        ConfirmPassword,
        Documentation,
        GDPR
    }
}
