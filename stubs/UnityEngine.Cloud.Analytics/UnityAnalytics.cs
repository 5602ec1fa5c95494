// Stand-in for the analytics service: each call prints one line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Cloud.Analytics
{
    public static class UnityAnalytics
    {
        public static void StartSDK(string projectId) { Console.WriteLine("analytics started " + projectId); }

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine("analytics event " + customEventName + string.Concat(eventData.Select(kv => " " + kv.Key + "=" + kv.Value)));
        }
    }
}
