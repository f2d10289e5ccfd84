using MelraTia.Core.Language;

namespace MelraTia.Droid
{
    /// <summary>
    /// Keys of the language files that the screens look up by name.
    /// </summary>
    public static class LanguageConstants
    {
        public static class Controls
        {
            public static readonly TextKey Ecra_Message_MensagemRootJailBreak = new TextKey("Ecra_Message_MensagemRootJailBreak", TextResource.MESSAGE);
            public static readonly TextKey ButtonPositive = new TextKey("Controls_Label_btnPositive", TextResource.CONTROLS);
            public static readonly TextKey ButtonNegative = new TextKey("Controls_Label_btnNegative", TextResource.CONTROLS);
        }
    }
}
