/*
 * Provides fixed lists of card situation codes. The codes accepted for a physical card are the
 * normal list followed by the inactive list, and the Apple Pay list is the temporary list on its
 * own. Virtual cards and their tokens each use one active code and one blocked code.
 */
using System.Collections.Generic;

namespace MelraTia.Core.Utils
{
    public static class PhysicalCardStates
    {
        /// <summary>
        /// Every call builds new lists, so the AddRange here, or a caller's own changes, never
        /// alter what later calls return.
        /// </summary>
        public static List<string> GetValidCardSituationCodes()
        {
            var n  = GetNormalCardStatus();
            n.AddRange(GetInactiveCardStatus());
            return n;
        }

        public static List<string> GetValidWithApplePayCardSituationCodes()
        {
            return GetTemporaryCardStatus();
        }

        static List<string> GetNormalCardStatus()
        {
            return new List<string> { "02" };
        }

        static List<string> GetInactiveCardStatus()
        {
            return new List<string> { "0D", "0F", "13", "15" };
        }

        static List<string> GetTemporaryCardStatus()
        {
            return new List<string> { "05", "06", "07", "08", "0A", "0E" };
        }

        static List<string> GetDefinitiveCardStatus()
        {
            return new List<string> { "09", "0B" };
        }
    }

    public static class VirtualCardStates
    {
        public static string Active => "00";
        public static string Blocked => "05";
    }

    public static class VirtualCardTokenStates
    {
        public static string Active => "1";
        public static string Blocked => "0";
    }
}
