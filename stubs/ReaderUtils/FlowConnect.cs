// Stand-in for ReaderUtils' Flow server client, which no package registry serves: reads the
// preferences that a Flow server publishes at {flowURL}/preferences.json, a JSON object of names
// and values (stubs/flow serves one).
using System;
using System.Net;
using Newtonsoft.Json.Linq;

namespace ReaderUtils
{
    public class FlowConnect
    {
        private readonly string flowURL;

        public FlowConnect(string flowURL)
        {
            this.flowURL = flowURL.Contains("://") ? flowURL : "http://" + flowURL;
        }

        /// <summary>
        /// An unreachable server or an unreadable answer gives empty preferences.
        /// </summary>
        public Preferences GetPreferences()
        {
            try
            {
                using (var w = new WebClient())
                {
                    return new Preferences(JObject.Parse(w.DownloadString(flowURL.TrimEnd('/') + "/preferences.json")));
                }
            }
            catch (Exception)
            {
                return new Preferences(new JObject());
            }
        }
    }

    public class Preferences
    {
        private readonly JObject values;

        public Preferences(JObject values)
        {
            this.values = values;
        }

        /// <summary>
        /// Returns "" for a name the server does not hold.
        /// </summary>
        public string GetValue(string name)
        {
            return (string)values[name] ?? string.Empty;
        }
    }
}
