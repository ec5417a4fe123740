using System.Collections.Generic;
using Core.Analytics.EventSender;

namespace Core.Analytics
{
    /// <summary>
    /// Hands the game's analytics events to the analytics sender.
    /// </summary>
    public static class Dispatcher
    {
        /// <summary>
        /// Sends the event with its parameters, given as key, value, key, value and so on.
        /// </summary>
        public static void SendEvent(string eventName, params object[] keysAndValues)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
            {
                parameters[(string)keysAndValues[i]] = keysAndValues[i + 1];
            }
            AnalyticsSender.Send(eventName, parameters);
        }
    }
}
