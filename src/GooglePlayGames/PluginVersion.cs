using UnityEngine;

namespace GooglePlayGames
{
    /// <summary>
    /// Plugin version constants.
    /// </summary>
    public class PluginVersion {
        /// <summary>
        /// The version Key for the Cpp code.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>
        /// U5 (Unity 5) version key
        /// </summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>
        /// The version Int.
        /// </summary>
        public const int VersionInt = 2325;

        /// <summary>
        /// The version string.
        /// </summary>
        public const string VersionString = "0.9.15";

        /// <summary>
        /// The version Key to use when reporting to the server.
        /// </summary>
        public const string VersionKey = "00915";

				public const int MinGmsCoreVersionCode = 0;
    }
}
