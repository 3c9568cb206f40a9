// Stand-in for UnityEngine.Application on the headset: the app's version and folders, the platform, the network.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        public static string version
        {
            get { return Assembly.Load("App").GetName().Version.ToString(3); }
        }

        public static string persistentDataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("MIRAGE_DATA_DIR");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Directory.GetCurrentDirectory(), "persistent");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string dataPath
        {
            get { return AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar); }
        }

        public static RuntimePlatform platform
        {
            // This is fixed to Android whatever the host is; Unity reports the platform the player
            // actually runs on.
            get { return RuntimePlatform.Android; }
        }

        // The headset is on the local network (Wi-Fi).
        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        public static void OpenURL(string url)
        {
            // This only prints the URL; Unity hands it to the system to open.
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public enum RuntimePlatform
    {
        IPhonePlayer = 8,
        Android = 11,
    }

    public enum NetworkReachability
    {
        ReachableViaLocalAreaNetwork = 2,
    }

    public static class Screen
    {
        public static int width { get { return 1080; } }

        public static int height { get { return 1920; } }
    }
}
