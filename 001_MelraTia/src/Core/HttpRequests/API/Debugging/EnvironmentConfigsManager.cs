/*
 * Reads ASPNETCORE_ENVIRONMENT on every call and compares it case-sensitively with "Development",
 * "Quality" or "Production". When the variable is unset, each of these checks returns false.
 */
using System;

namespace MelraTia.Core.HttpRequests.API.Debugging
{
    public static class EnvironmentConfigsManager
    {
        public static bool IsDevelopment()
        {
            return (Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") == "Development");
        }

        public static bool IsQuality()
        {
            return (Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") == "Quality");

        }

        public static bool IsProduction()
        {
            return (Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") == "Production");

        }

        public static bool IsQualityOrProduction()
        {
            return (IsQuality() || IsProduction());
        }

        /*
         * Users should not be able to input passwords in Production
         */
        public static bool AllowLoginPasswordKeyboardInput()
        {
            // Any value other than exactly "Production", unset included, allows password typing.
            return !IsProduction();
        }

        /*
         * Show debugging information in the mobile app
         */
        public static bool ShowDebugInfo()
        {
            var value = Environment.GetEnvironmentVariable("SHOW_DEBUG_INFO") ?? "false"; 
            // The match ignores case, so "TRUE" enables it, and an unset variable counts as
            // "false".
            return value.ToLower() == "true";
        }
    }
}
