/*
 * Passes on only those analytics events that AdjustHelper can resolve to an event token, and drops
 * the rest without a trace. AddEvent turns the generic name into an Adjust name and then into a
 * token, and hands the token with the unchanged properties to the subclass's AddAdjustEvent. Every
 * other IAnalyticsServiceTeen member is an empty no-op, so screen, error and initialization calls
 * reach nothing through this sink.
 */
using MelraTia.Core.Utils;
using System;
using System.Collections.Generic;

namespace MelraTia.Core.Application.Analytics
{
    public abstract class AdjustAnalyticsServiceTeen : IAnalyticsServiceTeen
    {
        public void AddEvent(string eventName, Dictionary<string, string> properties = null)
        {
            string adjustEventName = AdjustHelper.GetAdjustEventName(eventName, properties);
            if (string.IsNullOrEmpty(adjustEventName))
            {
                return;
            }

            var eventToken = AdjustHelper.GetAdjustEventToken(adjustEventName);
            if (null == eventToken) // Ignore undefined events
            {
                return;
            }

            // The subclass receives the resolved token, not the original event name, in the
            // parameter it calls eventName.
            AddAdjustEvent(eventToken, properties);
        }

        protected abstract void AddAdjustEvent(string eventName, Dictionary<string, string> properties = null);

        /// <summary>
        /// From here on each member has an empty body, so these calls are accepted and discarded.
        /// </summary>
        public void Error(ScreenAnalyticContext screenContext, string type, string name)
        { }

        public void Error(ScreenAnalyticContext screenContext, string type, string name, string description)
        { }

        public void Initialize()
        { }

        public void Interaction(ScreenAnalyticContext screenContext, string type, string name)
        { }

        public void Interaction(ScreenAnalyticContext screenContext, string type, string name, string description)
        { }

        public void NavigateTo(ScreenAnalyticContext screenContext, string screenDestination)
        { }

        public void OperationFinished(ScreenAnalyticContext screenContext)
        { }

        public void ReportError(Exception e, string error = null)
        {
        }

        public void ReportHandledError(string error)
        { }

        public void ServiceCall(ScreenAnalyticContext screenContext, string serviceName)
        { }
    }
}
