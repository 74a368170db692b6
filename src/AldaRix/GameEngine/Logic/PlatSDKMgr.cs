using System;
using PlatformSDK;

namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// The platform's sign-in: the platform's name comes from the settings; a user id typed at the platform's
    /// login is signed in by the platform's SDK.
    /// </summary>
    public static class PlatSDKMgr
    {
        public static string PlatName
        {
            get { return Global.GetSetting("PlatName"); }
        }

        /// <summary>Signs the user in; with no user id yet the platform's login waits for one.</summary>
        public static void Login(Action<string> loggedIn, string userID)
        {
            if (loggedIn != null && userID != string.Empty)
                SignIn.Login(userID, loggedIn);
        }

        public static void ActiveReport()
        {
            SignIn.ReportActive();
        }
    }
}
