/*
 * Settings of one reader window (database login, interval, enabled flag, Flow server, content
 * group and API login), saved to JSON on exit and reloaded at start.
 */
namespace dummyReader
{
    /// <summary>
    /// The saved settings of one reader window.
    /// </summary>
    public class Instance
    {
        public string name;
        public string MySQLServer;
        public string MySQLUserid;
        public string MySQLPassword;
        public string DatabaseName;
        public int clockInterval;
        public bool enabled;
        public string flowURL;
        public string contentGroup;
        public string apiUserid;
        public string apiPassword;
    }
}
