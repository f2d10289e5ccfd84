/*
 * Implements I3DSecure with fixed outcomes. Every method waits 500 ms asynchronously, ignores all
 * of its arguments and reports BelraTorStatus.SUCCESS. The methods keep no state, so calls can
 * come in any order and any number of times with the same result. The two methods that return
 * pending-operation data build new objects on each call from the same literal field values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelraTia.Core.Application;
using MelraTia.Core.Models;

namespace MelraTia.Core.Utils
{
    public class BelraTorMockService : I3DSecure
    {
        public async Task<BelraTorStatus> InitBelraTor(string pin)
        {
            // The delay is awaited rather than blocking, so the calling thread is released for the
            // 500 ms and callers see a real asynchronous completion.
            await Task.Delay(500);
            return BelraTorStatus.SUCCESS;
        }

        public async Task<BelraTorStatus> RegisterBelraTor(string phonePrefix, string phone, string pinValmeLix, string codAct, string ids)
        {
            await Task.Delay(500);
            return BelraTorStatus.SUCCESS;
        }

        /// <summary>
        /// Each call builds a new Tuple pairing SUCCESS with one freshly created pending operation,
        /// and neither argument affects its fields.
        /// </summary>
        public async Task<Tuple<BelraTorStatus, ValmeLixPendingOperationData>> RequestStrongAuthenticationWithoutPopup(string pinValmeLix, string serviceOperationPlayerCode)
        {
            await Task.Delay(500);
            return new Tuple<BelraTorStatus, ValmeLixPendingOperationData>(BelraTorStatus.SUCCESS,
                new ValmeLixPendingOperationData()
                {
                    CardNumber = "1321321312",
                    Amount = 1231,
                    CurrencyCode = 9782,
                    MerchantName = "teste",
                    ServiceOperationCode = "123456789012345678901234567890",
                    ServiceOperationTypeCode = "1231312312",
                    Description = "Dados de mock"
                });
        }

        public async Task<BelraTorStatus> ConfirmStrongAuthentication(string pinValmeLix, string serviceOperationPlayerCode, string key)
        {
            await Task.Delay(500);
            return BelraTorStatus.SUCCESS;
        }

        public async Task<BelraTorStatus> RejectStrongAuthentication(string serviceOperationPlayerCode, string key)
        {
            await Task.Delay(500);
            return BelraTorStatus.SUCCESS;
        }

        public async Task<ValmeLixPendingOperationsData> GetPendingOperations(string serviceOperationPlayerCode, string pin)
        {
            await Task.Delay(500);
            // The list always holds exactly one operation with the same values that
            // RequestStrongAuthenticationWithoutPopup returns, except that Description is left
            // unset here.
            return new ValmeLixPendingOperationsData()
            {
                Status = BelraTorStatus.SUCCESS,
                PendingOperations = new List<ValmeLixPendingOperationData>()
                {
                    new ValmeLixPendingOperationData()
                    {
                        CardNumber = "1321321312",
                        Amount = 1231,
                        CurrencyCode = 9782,
                        MerchantName = "teste",
                        ServiceOperationCode = "123456789012345678901234567890",
                        ServiceOperationTypeCode = "1231312312",
                    }
                }
            };
        }
    }
}
