/*
 * Formats an int as an ordinal by appending a suffix from the language service. When
 * LanguageManager reports code 2070, the default suffix is always used. Otherwise 1, 2 and 3 get
 * their own suffixes and every other value gets the default. All four texts are looked up on each
 * call, whichever one is used.
 */
using meltania.UI.Configuration;
using MelraTia.App;

namespace MelraTia.Core.Utils
{
    public static class NumberLocalisationHelper
    {
        public static string ToLocalisationString(this int value)
        {
            var languageService = EvreTor.Instance.LanguageService;
            var defaultResource = languageService["Message_password_positions_default", "ª", Language.TextResource.MESSAGE];
            var firstResource = languageService["Message_password_positions_first", "ª", Language.TextResource.MESSAGE];
            var secondResource = languageService["Message_password_positions_second", "ª", Language.TextResource.MESSAGE];
            var thirdResource = languageService["Message_password_positions_third", "ª", Language.TextResource.MESSAGE];

            // Example: 2 gives "2" followed by secondResource, unless the code is 2070, in which
            // case it is followed by defaultResource.
            if (LanguageManager.Current.GetLanguageCode() == 2070)
            {
                return string.Format("{0}{1}", value, defaultResource);
            }
            else {
                switch (value)
                {
                    case 1:
                        return string.Format("{0}{1}", value, firstResource);
                    case 2:
                        return string.Format("{0}{1}", value, secondResource);
                    case 3:
                        return string.Format("{0}{1}", value, thirdResource);
                    default:
                        return string.Format("{0}{1}", value, defaultResource);
                        
                }
                
            }
        }
    }
}
