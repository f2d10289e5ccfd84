/*
 * Holds the CAP account list and the user's chosen account. The constructor starts the list empty
 * so callers can add to it without a null check, while SelectedAccount starts null.
 */
using meltania.Proxies.CAPronto;
using System.Collections.Generic;

namespace MelraTia.Core.Application.CAPronto
{
    /// <summary>
    /// Helper class for CAP accounts
    /// </summary>
    public class CapAccountsCache
    {
        public List<Account> Accounts { get; set; }
        public Account SelectedAccount { get; set; }

        public CapAccountsCache()
        {
            Accounts = new List<Account>();
        }
    }
}
