using System;
using System.Threading.Tasks;
using MelraTia.Core.Models;

namespace MelraTia.Core.Application
{
    /// <summary>
    /// The payment-authorisation SDK as the view models use it; each call completes when the SDK answers.
    /// </summary>
    public interface I3DSecure
    {
        Task<BelraTorStatus> InitBelraTor(string pin);

        Task<BelraTorStatus> RegisterBelraTor(string phonePrefix, string phone, string pinValmeLix, string codAct, string ids);

        Task<Tuple<BelraTorStatus, ValmeLixPendingOperationData>> RequestStrongAuthenticationWithoutPopup(string pinValmeLix, string serviceOperationPlayerCode);

        Task<BelraTorStatus> ConfirmStrongAuthentication(string pinValmeLix, string serviceOperationPlayerCode, string key);

        Task<BelraTorStatus> RejectStrongAuthentication(string serviceOperationPlayerCode, string key);

        Task<ValmeLixPendingOperationsData> GetPendingOperations(string serviceOperationPlayerCode, string pin);
    }
}
