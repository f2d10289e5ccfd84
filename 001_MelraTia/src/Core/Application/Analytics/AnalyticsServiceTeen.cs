/*
 * Dispatches screen-level analytics to a list of IAnalyticsServiceTeen sinks, turning a
 * ScreenAnalyticContext plus call details into a named event with a property dictionary.
 * NavigateTo, Interaction, ServiceCall, OperationFinished and Error each build their properties
 * and go through AddEvent. AddEvent calls every sink in order and routes a sink's exception to
 * ReportError, which swallows its own failures. A sink that throws stops the loop, so the sinks
 * after it miss that event.
 */
using MelraTia.Core.Utils;

using System;
using System.Collections.Generic;

namespace MelraTia.Core.Application.Analytics
{
    public class AnalyticsServiceTeen : IAnalyticsServiceTeen
    {
        private readonly List<IAnalyticsServiceTeen> _analyticsServices;

        /// <summary>
        /// Initializes each sink once here; the class's own Initialize is empty, so calling it
        /// again does not re-initialize the sinks.
        /// </summary>
        public AnalyticsServiceTeen(List<IAnalyticsServiceTeen> analyticsServices)
        {
            _analyticsServices = analyticsServices;
            _analyticsServices.ForEach(a => a.Initialize());
        }

        /// <summary>
        /// Without a list, the only sink is a new AppCenterAnalyticsServiceTeen.
        /// </summary>
        public AnalyticsServiceTeen()
        {
            _analyticsServices = new List<IAnalyticsServiceTeen>();
            _analyticsServices.Add(new AppCenterAnalyticsServiceTeen());
            _analyticsServices.ForEach(a => a.Initialize());
        }

        public void Initialize()
        {
        }

        public void AddEvent(string eventName, Dictionary<string, string> properties = null)
        {
            try
            {
                _analyticsServices.ForEach(a => a.AddEvent(eventName, properties));
            }
            catch (Exception e)
            {
                ReportError(e);
            }
        }

        /// <summary>
        /// Error strings go to every sink's ReportHandledError, with the same stop-on-first-failure
        /// behaviour as AddEvent.
        /// </summary>
        public void ReportHandledError(string error)
        {
            try
            {
                _analyticsServices.ForEach(a => a.ReportHandledError(error));
            }
            catch (Exception e)
            {
                ReportError(e);
            }
        }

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

        /// <summary>
        /// Context, Step and ScreenName are read before AddEvent's try, so a null analyticContext
        /// throws to the caller instead of being reported.
        /// </summary>
        public void NavigateTo(ScreenAnalyticContext analyticContext, string screenDestination)
        {
            var properties = new Dictionary<string, string>
            {
                { EventProperty.Context, analyticContext.Context },
                { EventProperty.Step, analyticContext.Step },
                { EventProperty.Screen, analyticContext.ScreenName },
                { EventProperty.DestinationScreen, screenDestination }
            };

            // Event names here are literal strings, so a name-mapping sink such as
            // AdjustAnalyticsServiceTeen receives exactly "Navegacao", "Interacao", "Chamada
            // Servico", "Operacao Executada" or "Erro".
            AddEvent("Navegacao", properties);
        }

        public void Interaction(ScreenAnalyticContext analyticContext, string type, string name, string description)
        {
            var properties = new Dictionary<string, string>
            {
                { EventProperty.Context, analyticContext.Context },
                { EventProperty.Step, analyticContext.Step },
                { EventProperty.Screen, analyticContext.ScreenName },
                { EventProperty.Type, type },
                { EventProperty.Name, name },
                { EventProperty.Description, description }
            };

            AddEvent("Interacao", properties);
        }

        public void ServiceCall(ScreenAnalyticContext analyticContext, string serviceName)
        {
            var properties = new Dictionary<string, string>
            {
                { EventProperty.Context, analyticContext.Context },
                { EventProperty.Step, analyticContext.Step },
                { EventProperty.Screen, analyticContext.ScreenName },
                { EventProperty.Name, serviceName }
            };

            AddEvent("Chamada Servico", properties);
        }

        /// <summary>
        /// Unlike the other builders, this one records no Step, type, name or description, only the
        /// context and the screen.
        /// </summary>
        public void OperationFinished(ScreenAnalyticContext analyticContext)
        {
            var properties = new Dictionary<string, string>
            {
                { EventProperty.Context, analyticContext.Context },
                { EventProperty.Screen, analyticContext.ScreenName }
            };

            AddEvent("Operacao Executada", properties);
        }

        public void Error(ScreenAnalyticContext analyticContext, string type, string name, string description)
        {
            var properties = new Dictionary<string, string>
            {
                { EventProperty.Context, analyticContext.Context },
                { EventProperty.Step, analyticContext.Step },
                { EventProperty.Screen, analyticContext.ScreenName },
                { EventProperty.Type, type },
                { EventProperty.Name, name },
                { EventProperty.Description, description }
            };

            AddEvent("Erro", properties);
        }

        /// <summary>
        /// The short overloads pass string.Empty as the description, so the Description key is
        /// still present in the event.
        /// </summary>
        public void Interaction(ScreenAnalyticContext screenContext, string type, string name)
        {
            Interaction(screenContext, type, name, string.Empty);
        }

        public void Error(ScreenAnalyticContext screenContext, string type, string name)
        {
            Error(screenContext, type, name, string.Empty);
        }
    }
}
