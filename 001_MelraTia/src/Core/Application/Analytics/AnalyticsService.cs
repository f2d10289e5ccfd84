/*
 * Fans each analytics call out to a list of IAnalyticsService sinks and builds the property
 * dictionaries for common app actions such as navigation, back presses, service calls and SDK
 * calls. The constructor initializes every sink once, so the class's own Initialize does nothing.
 * Each dispatch runs the sinks in list order inside a try. An exception from one sink stops the
 * loop, so later sinks miss that call, and the exception goes to ReportError, which swallows any
 * failure of its own so reporting never throws back to the caller.
 */
using MelraTia.Core.Utils;

using System;
using System.Collections.Generic;

namespace MelraTia.Core.Application.Analytics
{
    public class AnalyticsService : IAnalyticsService
    {
        private readonly List<IAnalyticsService> _analyticsServices;

        /// <summary>
        /// Keeps a reference to the caller's list rather than a copy, so sinks later added to or
        /// removed from that list change the fan-out; a null list throws here.
        /// </summary>
        public AnalyticsService(List<IAnalyticsService> analyticsServices)
        {
            _analyticsServices = analyticsServices;
            _analyticsServices.ForEach(a => a.Initialize());
        }

        public void Initialize()
        {
        }

        public void AddEvent(AnalyticsEventType eventType, string eventName, Dictionary<string, string> properties = null)
        {
            try
            {
                _analyticsServices.ForEach(a => a.AddEvent(eventType, eventName, properties));
            }
            catch (Exception e)
            {
                ReportError(e);
            }
        }

        public void ReportHandledError(AnalyticsEventType eventType, string error)
        {
            try
            {
                _analyticsServices.ForEach(a => a.ReportHandledError(eventType, error));
            }
            catch (Exception e)
            {
                ReportError(e);
            }
        }

        public void ReportHandledCMDError(AnalyticsEventType eventType, string error)
        {
            try
            {
                _analyticsServices.ForEach(analytics => analytics.ReportHandledCMDError(eventType, error));
            }
            catch (Exception e)
            {
                ReportError(e);
            }
        }

        /// <summary>
        /// Ends the error path: any exception raised while reporting is swallowed, so a failing
        /// sink never makes AddEvent or the other dispatchers throw to their callers.
        /// </summary>
        public void ReportError(Exception e, string error = null)
        {
            try
            {
                _analyticsServices.ForEach(a => a.ReportError(e, error));
            }
            catch (Exception)
            {
            }
        }

        public void NavigateToScreen(string origin, string destination)
        {
            var properties = new Dictionary<string, string>
            {
                { AnalyticsEvents.OriginScreen, origin },
                { AnalyticsEvents.DestinationScreen, destination }
            };

            AddEvent(AnalyticsEventType.Business, AnalyticsEvents.Navigate, properties);
        }

        /// <summary>
        /// Starts the properties with "Nome" set to name, then copies data in order. Dictionary.Add
        /// throws on a repeated or null key, for example data holding ("Nome", "x"). That throw
        /// happens before AddEvent's try, so it reaches the caller.
        /// </summary>
        public void OperationExecuted(string name, List<KeyValuePair<string, string>> data = null)
        {
            var properties = new Dictionary<string, string>
            {
                { "Nome", name }
            };
            if (data != null)
            {
                foreach (var kvp in data)
                {
                    properties.Add(kvp.Key, kvp.Value);
                }
            }

            AddEvent(AnalyticsEventType.Business, AnalyticsEvents.OperationExecuted, properties);
        }

        public void ReportMissingTextValueFor(string key)
            => AddEvent(AnalyticsEventType.Business, AnalyticsEvents.MissingTextValueForKey, new Dictionary<string, string>
            {
                { "MissingTextValueForKey", key }
            });

        /// <summary>
        /// Logs under the same OperationExecuted event as OperationExecuted, with only the "Nome"
        /// property to tell them apart.
        /// </summary>
        public void SettingsChanged(string name)
            => AddEvent(AnalyticsEventType.Business, AnalyticsEvents.OperationExecuted, new Dictionary<string, string>
            {
                { "Nome", name }
            });

        public void BackPressed(string screenName)
            => AddEvent(AnalyticsEventType.Business, AnalyticsEvents.Back, new Dictionary<string, string>
            {
                { "Ecra", screenName }
            });

        /// <summary>
        /// Service and SDK calls are tagged Technical, while navigation, operations, settings and
        /// back presses are tagged Business.
        /// </summary>
        public void ServiceCalled(string serviceName, string screenName)
            => AddEvent(AnalyticsEventType.Technical, AnalyticsEvents.ServiceCalled, new Dictionary<string, string>
            {
                { "Servico", serviceName },
                { "Ecra", screenName }
            });

        public void ServiceCalledFailed(string serviceName, string screenName)
            => AddEvent(AnalyticsEventType.Technical, AnalyticsEvents.FailedServiceCalled, new Dictionary<string, string>
            {
                { "Falha de Servico", serviceName },
                { "Ecra", screenName }
            });

        /// <summary>
        /// Always logged under the BelraTor event name, whatever sdkName is.
        /// </summary>
        public void SdkCalled(string sdkName, string sdkMethodName, string screenName)
            => AddEvent(AnalyticsEventType.Technical, AnalyticsEvents.BelraTorCalled, new Dictionary<string, string>
            {
                { "SDK", sdkName },
                { "Chamada SDK", sdkMethodName },
                { "Ecra", screenName }
            });
    }
}
