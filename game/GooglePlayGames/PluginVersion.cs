namespace GooglePlayGames
{
    /// <summary>
    /// This class holds the current version of the library.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// The version key that indicates the Plugin version implemented using cross platform C++.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>
        /// The version key that indicates the Plugin version implemented in Unity.
        /// </summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>
        /// The version key that indicates the Plugin version that fixes an issue from Unity 2017 (to 5.6)
        /// </summary>
        public const string VersionKey27Patch = "00927a";

        /// <summary>
        /// The version key that indicates the Plugin version that fixes an issue from Unity 2017 (to 5.6) plus
        ///  fixes and adds support for the Google Jar Resolver to resolve Android dependencies
        /// </summary>
        public const string VersionKeyJarResolver = "00928";

        /// <summary>
        /// The version key that indicates the Plugin version that includes cwitching to a Native Client Reconnection
        /// Manger (CRM). This provides for more reliable connections.
        /// </summary>
        public const string VersionKeyNativeCRM = "00930";

        /// <summary>
        /// The version key that indicates the version key for using JNI based calls for local stats
        /// </summary>
        public const string VersionKeyJNIStats = "00934";

        /// <summary>
        /// Version key for the release after VersionKeyJNIStats; VersionKey further down names the
        /// current release.
        /// </summary>
        public const string VersionKeyJarResolverDLL = "00935";

        /// <summary>
        /// The version int.
        /// </summary>
        public const int VersionInt = 2358;

        /// <summary>
        /// Gets the Version that the plugin library has been compiled as.
        /// </summary>
        /// <value>The version string of the plugin.</value>
      public const string VersionString = "0.9.36";

        /// <summary>
        /// The version key that indicates which implementation to use.
        /// </summary>
        public const string VersionKey = "00936";

        /// <summary>
        /// The min gms core version code.
        /// </summary>
        public const int MinGmsCoreVersionCode = 8487000;

        /// <summary>
        /// The play services version constraint.
        /// </summary>
        public const string PlayServicesVersionConstraint = "9+";
    }
}
