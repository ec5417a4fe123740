// Stand-in for the analytics backend, which cannot be had here: each event is written to the
// console with its parameters, and the last ones are kept for a reader.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Core.Analytics.EventSender
{
    public class SentEvent
    {
        public string name;

        public Dictionary<string, object> parameters;
    }

    public static class AnalyticsSender
    {
        private const int KEPT_EVENTS = 20;

        /// <summary>
        /// The last events sent, the newest last.
        /// </summary>
        public static readonly List<SentEvent> LastEvents = new List<SentEvent>();

        public static void Send(string eventName, Dictionary<string, object> parameters)
        {
            Console.WriteLine("Analytics: " + eventName + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
            LastEvents.Add(new SentEvent { name = eventName, parameters = parameters });
            if (LastEvents.Count > KEPT_EVENTS) LastEvents.RemoveAt(0);
        }
    }
}
