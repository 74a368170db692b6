// Stand-in for the platform's billing (the store's payment SDK, which can't be had): every payment answers
// unpaid; it keeps the payments asked for.
using System;
using System.Collections.Generic;

namespace PlatformSDK
{
    public static class Billing
    {
        /// <summary>The payments asked for: "userID money" each.</summary>
        public static readonly List<string> Asked = new List<string>();

        /// <summary>Asks the store to take the payment; the answer (paid or not) comes back to the callback.</summary>
        public static void Pay(string userID, int money, Action<bool> paid)
        {
            Asked.Add(userID + " " + money);
            paid(false);
        }
    }
}
