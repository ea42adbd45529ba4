// Stand-in for the Unity engine's UnityEngine.Application: the folders, the network state and the
// app's identity are set by the player; Quit only raises a flag the player reads. The platform is
// fixed to Android (the app is a phone app; its bundles live under "AssetBundle/Android").
namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "persistent");

        public static string temporaryCachePath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cache");

        public static string streamingAssetsPath { get; set; } = "";

        public static string dataPath { get; set; } = System.AppContext.BaseDirectory.Replace('\\', '/').TrimEnd('/') + "/Data";

        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static string version { get; set; } = "1.0";

        public static string bundleIdentifier { get; set; } = "";

        public static int targetFrameRate { get; set; } = -1;

        // Stand-in extra: set by Quit.
        public static bool isQuitRequested { get; set; }

        public static void Quit()
        {
            isQuitRequested = true;
        }
    }
}
