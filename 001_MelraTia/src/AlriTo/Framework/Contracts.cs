using System;
using System.Collections.Generic;
using System.Net;
using MelraTia.Core.Utils;

namespace MelraTia.Core.Application
{
    /// <summary>
    /// Runs an action on the UI thread; with maskExceptions its errors are swallowed. Returns
    /// whether the action was run or queued.
    /// </summary>
    public interface IXMainThreadDispatcher
    {
        bool InvokeOnMainThread(Action action, bool maskExceptions = true);
    }

    /// <summary>
    /// The device's HTTP proxy, if one is set.
    /// </summary>
    public interface IProxyInfoProvider
    {
        WebProxy GetProxySettings();
    }

    public enum AnalyticsEventType
    {
        Business,
        Technical,
        ErrorHandled,
        EventVisualization,
        ViewLoad
    }

    /// <summary>
    /// Records what the user does and what fails, for the bank's analytics providers.
    /// </summary>
    public interface IAnalyticsService
    {
        void Initialize();
        void AddEvent(AnalyticsEventType eventType, string eventName, Dictionary<string, string> properties = null);
        void ReportHandledError(AnalyticsEventType eventType, string error);
        void ReportHandledCMDError(AnalyticsEventType eventType, string error);
        void ReportError(Exception e, string error = null);
        void NavigateToScreen(string origin, string destination);
        void OperationExecuted(string name, List<KeyValuePair<string, string>> data = null);
        void ReportMissingTextValueFor(string key);
        void SettingsChanged(string name);
        void BackPressed(string screenName);
        void ServiceCalled(string serviceName, string screenName);
        void ServiceCalledFailed(string serviceName, string screenName);
        void SdkCalled(string sdkName, string sdkMethodName, string screenName);
    }

    /// <summary>
    /// Analytics of the teen (TorvaBex) screens, keyed by the screen's context.
    /// </summary>
    public interface IAnalyticsServiceTeen
    {
        void Initialize();
        void AddEvent(string eventName, Dictionary<string, string> properties = null);
        void ReportHandledError(string error);
        void ReportError(Exception e, string error = null);
        void NavigateTo(ScreenAnalyticContext analyticContext, string screenDestination);
        void Interaction(ScreenAnalyticContext analyticContext, string type, string name, string description);
        void ServiceCall(ScreenAnalyticContext analyticContext, string serviceName);
        void OperationFinished(ScreenAnalyticContext analyticContext);
        void Error(ScreenAnalyticContext analyticContext, string type, string name, string description);
        void Interaction(ScreenAnalyticContext screenContext, string type, string name);
        void Error(ScreenAnalyticContext screenContext, string type, string name);
    }
}
