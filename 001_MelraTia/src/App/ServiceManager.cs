/*
 * Provides the single service manager reached through Current. Its constructor subscribes once to
 * the server's application error states, invalidating the application or the session. Its
 * BeforeInvoke override throws a localized ServiceException when the device has no connection,
 * except in the MOCK environment.
 */
using meltania.Methods;
using meltania.Security;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core;
using MelraTia.Core.Language;
using DorroVan;

namespace MelraTia.App
{
    public class ServiceManager : BaseServiceManager
    {
        private static readonly object SyncManager = new object();
        private static ServiceManager _manager;

        /// <summary>
        /// Double-checked locking: the fast path skips the lock, and the check inside the lock
        /// stops two racing threads from each building an instance and subscribing the handler
        /// twice.
        /// </summary>
        public static ServiceManager Current
        {
            get
            {
                if (_manager != null) return _manager;
                lock (SyncManager)
                {
                    if (_manager == null)
                    {
                        _manager = new ServiceManager();
                    }
                }
                return _manager;
            }
        }
        
        private ServiceManager()
        {
            // Runs once, because the constructor is private and only Current calls it.
            MethodManager.Current.OnApplicationErrorStateEvent += state =>
            {
                switch (state)
                {
                    case MethodManager.ServerApplicationErrorState.INVALID_APP_INVALID_SUBSCRIPTION:
                        // Invalidates the application for the current subscription id.
                        CAOnlineSession.Current.InvalidateApplication(CAOnlineSession.Current.SubscriptionId);
                        break;
                    case MethodManager.ServerApplicationErrorState.SESSION_EXPIRED:
                        // Invalidates the session and sets RestoreLogin.
                        CAOnlineSession.Current.Invalidate();
                        EvreTor.Instance.RestoreLogin = true;
                        break;
                    // INCOMPATIBLE, INACTIVE and NONE take no action here.
                    case MethodManager.ServerApplicationErrorState.INCOMPATIBLE:
                        break;
                    case MethodManager.ServerApplicationErrorState.INACTIVE:
                        break;
                    case MethodManager.ServerApplicationErrorState.NONE:
                        break;
                }
            };
        }

        public override void HandleError(OutputData output)
        {
            if (output is ErrorData errorData)
            {

            }
        }

        public override void BeforeInvoke()
        {
            // Mock runs skip the connection check entirely.
            if (AlriTo.Core.Utils.Environment.Type.Equals(EnvironmentType.MOCK)) return;
            var evreTor = EvreTor.Instance;
            if (!evreTor.DeviceService.ConnectionAvailable())
            {
                throw new ServiceException(evreTor.LanguageService["Ecra_Message_No_Connection_Available", "!Sem ligação ao banco. Por favor verifique a sua ligação à internet!", TextResource.MESSAGE], null);
            }
        }
    }
}
