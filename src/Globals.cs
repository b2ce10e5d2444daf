using System.Collections.Generic;

namespace dummyReader
{
    public static class Globals
    {
        /// <summary>
        /// Set while the whole application exits, so that each closing form saves its instance
        /// instead of asking to delete it.
        /// </summary>
        public static bool exit = false;

        /// <summary>
        /// The instances collected from the forms as they close on exit.
        /// </summary>
        public static List<Instance> instances = new List<Instance>();
    }
}
