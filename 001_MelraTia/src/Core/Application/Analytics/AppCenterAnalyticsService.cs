/*
 * Both classes forward each call to static AppCenterReporter methods and keep no state of their
 * own. They turn the arguments into an event name plus a dictionary of strings. Errors given as
 * text go out as handled errors, and exceptions go through ReportError. Initialize does nothing in
 * either class.
 */
using System;
using System.Collections.Generic;
using MelraTia.App;
using MelraTia.Core.Utils;

namespace MelraTia.Core.Application.Analytics
{
    /// <summary>
    /// Sends the app's analytics to App Center through AppCenterReporter: events by name with their
    /// properties, errors as errors.
    /// </summary>
    public class AppCenterAnalyticsService : IAnalyticsService
    {
        /// <summary>
        /// Nothing needs setting up before the other calls.
        /// </summary>
        public void Initialize() { }

        /// <summary>
        /// The event type is not sent, and properties goes on as given, null included.
        /// </summary>
        public void AddEvent(AnalyticsEventType eventType, string eventName, Dictionary<string, string> properties = null) =>
            AppCenterReporter.ReportEvent(eventName, properties);

        /// <summary>
        /// The event type is dropped, so this call and the CMD variant below send identical
        /// reports.
        /// </summary>
        public void ReportHandledError(AnalyticsEventType eventType, string error) => AppCenterReporter.ReportHandledError(error);

        public void ReportHandledCMDError(AnalyticsEventType eventType, string error) => AppCenterReporter.ReportHandledError(error);

        /// <summary>
        /// The exception and the optional text go on together.
        /// </summary>
        public void ReportError(Exception e, string error = null) => AppCenterReporter.ReportError(e, error);

        /// <summary>
        /// Sends an event named "Navigate" with Origin and Destination properties.
        /// </summary>
        public void NavigateToScreen(string origin, string destination) =>
            AppCenterReporter.ReportEvent("Navigate", new Dictionary<string, string> { { "Origin", origin }, { "Destination", destination } });

        public void OperationExecuted(string name, List<KeyValuePair<string, string>> data = null)
        {
            var properties = new Dictionary<string, string>();
            // Null data gives an empty dictionary. A repeated key keeps its last value, e.g.
            // ("a","1") then ("a","2") gives a=2.
            foreach (var item in data ?? new List<KeyValuePair<string, string>>())
                properties[item.Key] = item.Value;
            AppCenterReporter.ReportEvent(name, properties);
        }

        /// <summary>
        /// e.g. key dp_net_balance is reported as "Missing text dp_net_balance".
        /// </summary>
        public void ReportMissingTextValueFor(string key) => AppCenterReporter.ReportHandledError("Missing text " + key);

        /// <summary>
        /// The name is put into the event name, e.g. "Settings Language".
        /// </summary>
        public void SettingsChanged(string name) => AppCenterReporter.ReportEvent("Settings " + name);

        /// <summary>
        /// e.g. "Back Home" for the screen "Home".
        /// </summary>
        public void BackPressed(string screenName) => AppCenterReporter.ReportEvent("Back " + screenName);

        /// <summary>
        /// The event is named after the service itself, with the screen as its one property.
        /// </summary>
        public void ServiceCalled(string serviceName, string screenName) =>
            AppCenterReporter.ReportEvent(serviceName, new Dictionary<string, string> { { "Screen", screenName } });

        /// <summary>
        /// e.g. "Login failed on Home", sent as a handled error, not as an event.
        /// </summary>
        public void ServiceCalledFailed(string serviceName, string screenName) =>
            AppCenterReporter.ReportHandledError(serviceName + " failed on " + screenName);

        /// <summary>
        /// e.g. "Sdk.Init" for the SDK name "Sdk" and the method "Init".
        /// </summary>
        public void SdkCalled(string sdkName, string sdkMethodName, string screenName) =>
            AppCenterReporter.ReportEvent(sdkName + "." + sdkMethodName, new Dictionary<string, string> { { "Screen", screenName } });
    }

    /// <summary>
    /// The teen screens' analytics on App Center: each call is an event named after what happened,
    /// with the screen's name, step and context.
    /// </summary>
    public class AppCenterAnalyticsServiceTeen : IAnalyticsServiceTeen
    {
        /// <summary>
        /// A null context gives null Screen, Step and Context values. An extra pair with the same
        /// key, such as "Screen", replaces the context's value.
        /// </summary>
        static Dictionary<string, string> Properties(ScreenAnalyticContext context, params (string Key, string Value)[] more)
        {
            var properties = new Dictionary<string, string> { { "Screen", context?.ScreenName }, { "Step", context?.Step }, { "Context", context?.Context } };
            foreach (var (key, value) in more)
                properties[key] = value;
            return properties;
        }

        public void Initialize() { }

        /// <summary>
        /// Passes the name and properties on unchanged.
        /// </summary>
        public void AddEvent(string eventName, Dictionary<string, string> properties = null) => AppCenterReporter.ReportEvent(eventName, properties);

        public void ReportHandledError(string error) => AppCenterReporter.ReportHandledError(error);

        public void ReportError(Exception e, string error = null) => AppCenterReporter.ReportError(e, error);

        /// <summary>
        /// The destination is added to the context's three properties.
        /// </summary>
        public void NavigateTo(ScreenAnalyticContext analyticContext, string screenDestination) =>
            AppCenterReporter.ReportEvent("NavigateTo", Properties(analyticContext, ("Destination", screenDestination)));

        public void Interaction(ScreenAnalyticContext analyticContext, string type, string name, string description) =>
            AppCenterReporter.ReportEvent("Interaction", Properties(analyticContext, ("Type", type), ("Name", name), ("Description", description)));

        /// <summary>
        /// Sends the same event with a null description.
        /// </summary>
        public void Interaction(ScreenAnalyticContext screenContext, string type, string name) => Interaction(screenContext, type, name, null);

        public void ServiceCall(ScreenAnalyticContext analyticContext, string serviceName) =>
            AppCenterReporter.ReportEvent("ServiceCall", Properties(analyticContext, ("Service", serviceName)));

        /// <summary>
        /// Sends only the context's properties.
        /// </summary>
        public void OperationFinished(ScreenAnalyticContext analyticContext) => AppCenterReporter.ReportEvent("OperationFinished", Properties(analyticContext));

        public void Error(ScreenAnalyticContext analyticContext, string type, string name, string description) =>
            AppCenterReporter.ReportEvent("Error", Properties(analyticContext, ("Type", type), ("Name", name), ("Description", description)));

        /// <summary>
        /// Sends the same event with a null description.
        /// </summary>
        public void Error(ScreenAnalyticContext screenContext, string type, string name) => Error(screenContext, type, name, null);
    }
}
