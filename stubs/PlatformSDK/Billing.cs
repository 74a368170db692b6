// Stand-in for the platform's billing (the store's payment SDK, which can't be had): every payment answers
// unpaid.
using System;

namespace PlatformSDK
{
    public static class Billing
    {
        /// <summary>Asks the store to take the payment; the answer (paid or not) comes back to the callback.</summary>
        public static void Pay(string userID, int money, Action<bool> paid)
        {
            paid(false);
        }
    }
}
