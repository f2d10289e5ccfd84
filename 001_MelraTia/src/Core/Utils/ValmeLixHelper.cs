/*
 * Reads a numeric status out of a text reply and completes a waiting TaskCompletionSource with it.
 * Both overloads return false when the task was already completed.
 */
using MelraTia.Core.Application;
using MelraTia.Core.Models;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace MelraTia.Core.Utils
{
    public static class ValmeLixHelper
    {
        public static bool TrySetTcsResult(string status, TaskCompletionSource<BelraTorStatus> tcs)
        {
            // Without digits, the task completes with NONE.
            if (!GetNumbersFromString(status, out int statusInt))
                return tcs.TrySetResult(BelraTorStatus.NONE);

            // Enum.ToObject accepts numbers that are not defined in BelraTorStatus without
            // throwing.
            return tcs.TrySetResult((BelraTorStatus)System.Enum.ToObject(typeof(BelraTorStatus), statusInt));
        }

        public static bool TrySetTcsResult(ValmeLixPendingOperationsData pendingOperationsListData, string status, TaskCompletionSource<ValmeLixPendingOperationsData> tcs)
        {
            // When parsing fails, int.TryParse leaves statusInt at 0, so a new data object with
            // status 0 is returned, and the pendingOperationsListData passed in is not used.
            if (!GetNumbersFromString(status, out int statusInt))
                return tcs.TrySetResult(new ValmeLixPendingOperationsData { Status = (BelraTorStatus)System.Enum.ToObject(typeof(BelraTorStatus), statusInt) });

            pendingOperationsListData.Status = (BelraTorStatus)System.Enum.ToObject(typeof(BelraTorStatus), statusInt);
            return tcs.TrySetResult(pendingOperationsListData);
        }

        public static bool GetNumbersFromString(string input, out int statusInt)
        {
            // Digits too many for an int make TryParse fail, and this returns false.
            string filteredNumbers = new string(input.Where(c => char.IsDigit(c)).ToArray());
            return int.TryParse(filteredNumbers, out statusInt);
        }
    }
}
