/*
 * Implements the analytics interface on top of the Adjust SDK, but only AddEvent does anything.
 * Visualization events are sent to Adjust with the event name as the event token and the
 * properties as callback parameters. Every other interface method has an empty body, so those
 * analytics calls are dropped on Android.
 */
using System;
using System.Collections.Generic;
using Com.Adjust.Sdk;
using MelraTia.Core.Application;

namespace MelraTia.Droid.Services
{
    public class AdjustAnalyticsService : IAnalyticsService
    {
        public void AddEvent(AnalyticsEventType eventType, string eventName, Dictionary<string, string> properties = null)
        {
            // Events of any other type are ignored here.
            if (eventType != AnalyticsEventType.EventVisualization)
                return;

            var e = new AdjustEvent(eventName);

            // When properties is null, the event is sent with no callback parameters.
            if (properties != null)
            {
                foreach (var property in properties)
                {
                    e.AddCallbackParameter(property.Key, property.Value);
                }
            }

            Adjust.TrackEvent(e);
        }

        public void BackPressed(string screenName)
        {
        }

        public void Initialize()
        {
        }

        public void NavigateToScreen(string origin, string destination)
        {
        }

        public void OperationExecuted(string name, List<KeyValuePair<string, string>> data = null)
        {
        }

        public void ReportError(Exception e, string error = null)
        {
        }

        public void ReportHandledCMDError(AnalyticsEventType eventType, string error)
        {
        }

        public void ReportHandledError(AnalyticsEventType eventType, string error)
        {
        }

        public void ReportMissingTextValueFor(string key)
        {
        }

        public void ServiceCalled(string serviceName, string screenName)
        {
        }

        public void ServiceCalledFailed(string serviceName, string screenName)
        {
        }

        public void SettingsChanged(string name)
        {
        }

        public void SdkCalled(string sdkName, string sdkMethodName, string screenName)
        {
        }
    }

}
