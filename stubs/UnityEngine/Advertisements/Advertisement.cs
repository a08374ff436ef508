// Stand-in for the ad service (UnityEngine.Advertisements): no network; an ad is one line on
// standard output.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        public static bool IsReady() => initialized;

        public static void Show() => Console.WriteLine("[ad] An advertisement was shown.");
    }
}
