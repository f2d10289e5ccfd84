/*
 * Polls the account-opening services, waiting two seconds between attempts. One loop waits until
 * the opening status leaves its three in-progress steps or reaches an end state. The other loop
 * fetches customer data and both kinds of address, then stores the name, email and postal code on
 * the shared EvreTor.Instance.CmdCache.
 */
using MelraTia.Core.Enum;
using MelraTia.Core.HttpRequests.Services.CMD;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.App;

namespace MelraTia.Core.Utils
{
    public static class CmdProcessInfoHelper
    {
        /// <summary>
        /// The process states the account-opening steps check for.
        /// </summary>
        public enum Status
        {
            ProcessUnderAnalysis = CmdAccountCreationStep.ProcessUnderAnalysis,
            AccOpeningDone = CmdAccountCreationStep.Finished
        }

        /// <summary>
        /// The loop runs at most iterationLimit + 1 times, because it uses &lt;=, and it waits two
        /// seconds after each attempt that does not break, including the last one. It returns -1
        /// only if iterationLimit is negative and so no call is made. Otherwise it returns the last
        /// StatusId.
        /// </summary>
        public static async Task<int> TryGetStatusIterative(int iterationLimit)
        {
            int status = -1;
            int iterations;
            for (iterations = 0; iterations <= iterationLimit; iterations++)
            {
                var result = await OpeningProcessStatusService.Invoke("");
                status = result.StatusId;

                // Any status other than these three in-progress steps ends the polling at once,
                // not only the end states.
                bool isCustomerDataStatus = status != (int)CmdAccountCreationStep.CredentialsConfired &&
                    status != (int)CmdAccountCreationStep.AccountCreationOngoing &&
                    status != (int)CmdAccountCreationStep.AccountCreationSuccess;

                if(isCustomerDataStatus || CheckForIsFinalState(status))
                {
                    break;
                }
                await Task.Delay(TimeSpan.FromSeconds(2));
            }

            return status;
        }

        /// <summary>
        /// All three services are called again on every attempt, so a result that was non-null
        /// earlier can be replaced by a null one. Success requires all three to be non-null from
        /// the same attempt.
        /// </summary>
        public static async Task<bool> TryGetCustomerInfoIterative(int iterationLimit){

            GetCustomerDataAmaResult cResult = null;
            GetCustomerForeignAddressAmaResult fResult = null;
            GetCustomerPortugueseAddressAmaResult pResult = null;

            int iterations;

            for (iterations = 0; iterations <= iterationLimit && (cResult == null || fResult == null || pResult == null); iterations++)
            {
                cResult = await CustomerDataAmaService.Invoke();
                fResult = await CustomerForeignAdressesService.Invoke();
                pResult = await CustomerPortugueseAddressService.Invoke();

                if(cResult != null && fResult != null && pResult != null)
                    break;
                
                await Task.Delay(TimeSpan.FromSeconds(2));
            }

            if (cResult != null)
            {
                EvreTor.Instance.CmdCache.CustomerName = cResult.Customers.Name;
                EvreTor.Instance.CmdCache.Email = cResult.Customers.Email;
            }

            if (pResult != null)
            {
                // Uses the postal code of the first Portuguese address. If there are no addresses,
                // or the code is null or empty, an empty string is cached.
                var address = pResult.PortugueseAddresses?.Length > 0 ? pResult.PortugueseAddresses[0].PostalCode : null;
                EvreTor.Instance.CmdCache.PostalCode = !string.IsNullOrEmpty(address) ? address : string.Empty;

            }

            return cResult != null && fResult != null && pResult != null;
        }


        /// <summary>
        /// The cast accepts any int. A number that is not one of the listed steps simply returns
        /// false.
        /// </summary>
        public static bool CheckForIsFinalState(int status)
        {
            switch ((CmdAccountCreationStep)status)
            {
                case CmdAccountCreationStep.InsufficientData:
                case CmdAccountCreationStep.AlreadyClient:
                case CmdAccountCreationStep.RejectedNationality:
                case CmdAccountCreationStep.OtherNationality:
                case CmdAccountCreationStep.AccountCreationFailed:
                case CmdAccountCreationStep.Abandoned:
                case CmdAccountCreationStep.AMATokenExpired:
                case CmdAccountCreationStep.HasForeignTaxObligations:
                case CmdAccountCreationStep.Finished:
                case CmdAccountCreationStep.NotInAdulthood:
                    return true;

            }

            return false;
        }
    }
}
