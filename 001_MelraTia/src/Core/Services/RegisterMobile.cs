/*
 * Registers this device for a subscription by sending the subscription and device ids. The same
 * ids are set as session header info before the call is awaited, and SucessData is returned on
 * success.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using meltania.Methods;
using meltania.Proxies;
using meltania.Security;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class RegisterMobile : BaseService
    {
        public async override Task<OutputData> _Invoke()
        {
            try
            {
                CARegisterMobileMethod method = new CARegisterMobileMethod();

                RegisterMobileMobileInput input = (RegisterMobileMobileInput)method.Input;
                input.Input.SubscriptionId = ((RegisterMobileData)Input1).SubscriptionId;
                input.Input.DeviceId = ((RegisterMobileData)Input1).DeviceId;

                CAOnlineSession.Current.SetSessionHeaderInfo(((RegisterMobileData)Input1).SubscriptionId, ((RegisterMobileData)Input1).DeviceId);
                await CallMethod(method);
            }
            catch (Exception ex)
            {
                // Any failure, including a failed cast of Input1, is reported under
                // LoginExceptionLog. It is then rethrown with "throw;", so callers see the
                // original exception and stack trace.
                MelraTia.App.EvreTor.Instance.AnalyticsService.ReportError(ex, Core.Utils.AnalyticsEvents.LoginExceptionLog);
                throw;
            }
            return new SucessData();
        }
    }
}
