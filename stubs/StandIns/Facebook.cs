// Stand-in for the Facebook SDK (Facebook.Unity). FB.Init makes the SDK ready; nobody is logged in
// until Facebook's own login screen logs a user in (here: FB.IsLoggedIn is set); a share prints
// what was shared. Not Facebook's code.
using System;

namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn { get; set; }

        public static void Init() => IsInitialized = true;

        public static void ShareLink(Uri contentURL, string contentTitle = "")
        {
            if (!IsInitialized)
            {
                Console.WriteLine("Facebook: FB.Init() has not been called");
                return;
            }
            Console.WriteLine("Facebook: shared " + contentURL + " \"" + contentTitle + "\"");
        }

        internal static void Reset() => IsInitialized = IsLoggedIn = false;
    }
}
