/*
 * Caches account balances for the whole app in one dictionary keyed by account number.
 * GetBalanceForAccount answers from the cache and otherwise fetches through ServiceManager,
 * caching only a successful SaldoData result. SetBalanceForAccount overwrites an entry,
 * RemoveEntryForAccount drops one so the next get fetches again, and Reset empties the cache.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using DorroVan;

namespace MelraTia.App
{
    public static class BalanceManager
    {
        /// <summary>
        /// Stays null until the first set or get creates it, which is why every reader checks for
        /// null first.
        /// </summary>
        private static Dictionary<string, SaldoData> BalanceForAccountDictionary { get; set; }

        /// <summary>
        /// Replaces any existing entry, so the latest balance wins; a null account number makes the
        /// dictionary throw.
        /// </summary>
        public static void SetBalanceForAccount(string accountNumberData, SaldoData saldoData)
        {
            if (BalanceForAccountDictionary == null)
            {
                BalanceForAccountDictionary = new Dictionary<string, SaldoData>();
            }

            if (BalanceForAccountDictionary.ContainsKey(accountNumberData))
            {
                BalanceForAccountDictionary[accountNumberData] = saldoData;
            }
            else
            {
                BalanceForAccountDictionary.Add(accountNumberData, saldoData);
            }
        }

        public static bool ContainsBalanceForAccount(string accountNumberData)
        {
            // Returns false if no balance was ever set or fetched, because the dictionary is still null.
            try
            {
                return BalanceForAccountDictionary != null && BalanceForAccountDictionary.ContainsKey(accountNumberData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A cache hit returns without a service call; on a miss, any result that is not SaldoData,
        /// including the null left after an exception, returns null and caches nothing, so the next
        /// call tries again.
        /// </summary>
        public static async Task<SaldoData> GetBalanceForAccount(string accountNumberData)
        {
            if (BalanceForAccountDictionary == null)
            {
                BalanceForAccountDictionary = new Dictionary<string, SaldoData>();
            }

            if (BalanceForAccountDictionary.ContainsKey(accountNumberData))
            {
                return BalanceForAccountDictionary[accountNumberData];
            }
            OutputData accountBalance = null;
            try
            {
                accountBalance = await ServiceManager.Current.Invoke<ConsultaSaldo>(new AccountNumberData(accountNumberData));
            }
            catch (Exception ex)
            {
                // Only an expired session gets its own alert, whose confirmation leads to login;
                // other exceptions end here, and the processing indicator is hidden in either
                // case.
                if (ex is ServiceException sex && sex.Code == "SESSION_EXPIRED")
                {
                    HandleSessionExpiredException(sex);
                }
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
            if (!(accountBalance is SaldoData saldoData)) return null;
            // Checked again because another call may have stored this account during the await;
            // Add would throw on the duplicate key, so the value stored first is kept.
            if (!BalanceForAccountDictionary.ContainsKey(accountNumberData))
            {
                BalanceForAccountDictionary.Add(accountNumberData, saldoData);
            }
            return saldoData;
        }

        /// <summary>
        /// Called when a Exception is thrown during a Web Service call
        /// </summary>
        /// <param name="ex">Exception which was thrown</param>
        public static void HandleServiceException(Exception ex)
        {
            var confirmationText = EvreTor.Instance.LanguageService
                ["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS]; 
            string message = EvreTor.Instance.LanguageService
               ["Ecra_Message_GENERAL_EXCEPTION", string.Empty, TextResource.MESSAGE];
            EvreTor.Instance.AlertsService.ShowAlert(string.Empty, message, confirmationText);

        }
        /// <summary>
        /// Called when a Exception is thrown during a Web Service call, concretly when there is a session expired
        /// </summary>
        /// <param name="ex">Exception which was thrown</param>
        public static void HandleSessionExpiredException(Exception ex)
        {
            var confirmationText = EvreTor.Instance.LanguageService
                ["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
            EvreTor.Instance.AlertsService.ShowAlert(string.Empty, ex.Message,
                confirmationText, () => EvreTor.Instance.NavigationService.GoToLogin(true, false),
                false);

        }

        /// <summary>
        /// Returns true only when an entry existed and was removed.
        /// </summary>
        public static bool RemoveEntryForAccount(string accountNumberData)
        {
            if (BalanceForAccountDictionary == null || !BalanceForAccountDictionary.ContainsKey(accountNumberData))
                return false;

            BalanceForAccountDictionary.Remove(accountNumberData);
            return true;
        }

        public static void Reset()
        {
            // Clears the entries but keeps the dictionary; the null check covers a cache that was
            // never created.
            BalanceForAccountDictionary?.Clear();
        }
    }
}
