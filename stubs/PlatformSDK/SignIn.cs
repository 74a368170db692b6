// Stand-in for the platform's sign-in SDK (a native SDK of the store the game ships on, which can't be had):
// it lets the user id the player typed through as signed in.
using System;

namespace PlatformSDK
{
    public static class SignIn
    {
        /// <summary>Whether the game has reported its activation.</summary>
        public static bool ActiveReported { get; private set; }

        public static void Login(string userID, Action<string> loggedIn)
        {
            loggedIn(userID);
        }

        public static void ReportActive()
        {
            ActiveReported = true;
        }
    }
}
