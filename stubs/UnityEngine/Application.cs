// Stand-in for the Unity engine's UnityEngine.Application: the folders are set by the player.
namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "persistent");

        public static string temporaryCachePath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cache");

        public static string streamingAssetsPath { get; set; } = "";
    }
}
