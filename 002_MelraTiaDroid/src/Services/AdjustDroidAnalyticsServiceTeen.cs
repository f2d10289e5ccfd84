/*
 * Supplies the Android side of the teen analytics base class. It turns an event token and optional
 * properties into an Adjust event with callback parameters and tracks it, while the base class
 * decides which events reach this hook.
 */
using System.Collections.Generic;
using MelraTia.Core.Application.Analytics;
using Com.Adjust.Sdk;

namespace MelraTia.Droid.Services
{
    public class AdjustDroidAnalyticsServiceTeen : AdjustAnalyticsServiceTeen
    {
        protected override void AddAdjustEvent(string eventToken, Dictionary<string, string> properties = null)
        {
            var e = new AdjustEvent(eventToken);
            if (properties != null)
            {
                foreach (var property in properties)
                {
                    e.AddCallbackParameter(property.Key, property.Value);
                }
            }

            Adjust.TrackEvent(e);
        }
    }
}
