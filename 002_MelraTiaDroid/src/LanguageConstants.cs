namespace MelraTia.Droid
{
    /// <summary>
    /// Keys of the language files that the screens look up by name.
    /// </summary>
    public static class LanguageConstants
    {
        public static class Controls
        {
            public const string Ecra_Message_MensagemRootJailBreak = "Ecra_Message_MensagemRootJailBreak";
            public const string ButtonPositive = "Controls_Label_btnPositive";
            public const string ButtonNegative = "Controls_Label_btnNegative";
        }
    }
}
