using System;
using System.Collections.Generic;
using System.Linq;
using AlriTo.Core.Data;
using AlriTo.Core.Utils;
using MelraTia.Core;

namespace MelraTia.App
{
    /// <summary>
    /// Manager to handle states regarding accounts at application level. 
    /// </summary>
    public static class AccountsManager
    {
        /// <summary>
        /// Account data which the manage will keep at application level
        /// </summary>
        public static ConsultaContasAssociadasV2Data AccountAssociatedData { get; set; }

        /// <summary>
        /// Which account is selected, this in contrast with AccountsAssociatedData.PreferredOrLowestAccount allows the
        /// application to chage or bypass the preferred or lowest account.
        /// </summary>
        public static ConsultaContasAssociadasV2ContaData SelectedAccount { get; set; }

        /// <summary>
        /// From the list of accounts the manager will check which one is selected by the client to be preferred, if not
        /// the first displayed will be returned in alphabetical order.
        /// </summary>
        public static ConsultaContasAssociadasV2ContaData PreferredOrLowestAccount
        {
            // Returns the first account marked "1" as preferred. Otherwise it returns the first
            // account by nickname, falling back to account number when there is no nickname.
            get
            {
                try
                {
                    foreach (var account in AccountAssociatedData.AccountNumbers)
                    {
                        if (account.ContaPreferencial.Equals("1"))
                            return account;
                    }
                    // First() throws on an empty list; that exception, or a null
                    // AccountAssociatedData, ends up in the catch and the getter returns null.
                    return AccountAssociatedData.AccountNumbers.OrderBy(item => item.NickName ?? item.AccountNumber).First();
                }
                catch (Exception e)
                {
                    EvreTor.Instance.AnalyticsService.ReportError(e, "Exception throw. Accounts probably were not loaded yet");
                    return null;
                }
            }
        }
        
        /// <summary>
        /// With everything on data will loop to find the correct account and set that as selected. Simple to bypass 
        /// the PreferredOrLowestAccount Dynamicaly
        /// </summary>
        /// <param name="accountNumber">Just the account number</param>
        public static void SetSelectedAcount(string accountNumber)
        {
            // If the number is not found, the previous selection is kept. If it appears more than
            // once, the last match wins. Throws when accounts are not loaded.
            foreach (var account in AccountAssociatedData.AccountNumbers)
            {
                if (account.AccountNumber.Equals(accountNumber))
                    SelectedAccount = account;
            }
        }

        /// <summary>
        /// Private list of ibans that can be Set or Get by the associate account number
        /// </summary>
        private static Dictionary<string, string> IBANPerAccount { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Used for clean up the manager and keep him ready for the next use. To be used mainly after session clean up
        /// </summary>
        public static void Reset()
        {
            // IBANPerAccount is not cleared here, so cached IBANs survive a reset.
            AccountAssociatedData = null;
            SelectedAccount = null;
        }

        /// <summary>
        /// Used to get the iban associated with a certain account number. No filter for business account here was set.
        /// </summary>
        /// <param name="accountNumber">Account number that was fetched before</param>
        /// <returns></returns>
        public static string GetIBAN(string accountNumber)
        {
            // Throws on a null account number, because Dictionary does not accept null keys.
            return IBANPerAccount.TryGetValue(accountNumber, out var iban) ? iban : null;
        }

        /// <summary>
        /// Simply to get the selected ibanper number
        /// </summary>
        /// <returns></returns>
        public static string GetSelectedAccountIBAN()
        {
            // Throws when no account is selected.
            return IBANPerAccount.TryGetValue(SelectedAccount.AccountNumber, out var iban) ? iban : null;
        }

        /// <summary>
        /// Used to set iban, for simplification porpuses the dictionary is always overwrite
        /// Since all the methods use the same data, this should not never be a problem inside on the application flow
        /// </summary>
        /// <param name="accountNumber">Account number that was fetched before</param>
        /// <param name="iban">Iban that was fetched from account number</param>
        public static void SetIBAN(string accountNumber, string iban)
        {
            IBANPerAccount[accountNumber] = iban;
        }

        /// <summary>
        /// Used to set iban for selected account, this overwrites the iban for the account if is set already
        /// Since all the methods use the same data, this should not never be a problem inside on the application flow
        /// </summary>
        /// <param name="iban">Iban that was fetched from account number</param>
        public static void SetSelectedAccountIBAN(string iban)
        {
            IBANPerAccount[SelectedAccount.AccountNumber] = iban;
        }
    }
}
