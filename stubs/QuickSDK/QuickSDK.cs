// Stand-in for the QuickSDK sign-in and billing channel SDK (namespace quicksdk), written from the game's
// calls. It is not the service: login() signs in the local user and tells the listener; role reports and
// payments are logged; every payment is answered unpaid (onPayFailed) unless a test has called
// SetPaymentsPaidForTest(true).
using System;

namespace quicksdk
{
    public class QuickSDK
    {
        static QuickSDK instance;

        QuickSDKListener listener;
        bool paymentsPaid;

        public static QuickSDK getInstance()
        {
            if (instance == null)
                instance = new QuickSDK();
            return instance;
        }

        public void setListener(QuickSDKListener listener)
        {
            this.listener = listener;
        }

        // The local stand-in is no sales channel.
        public int channelType()
        {
            return 0;
        }

        public void login()
        {
            UserInfo user = new UserInfo(Environment.UserName, Guid.NewGuid().ToString("N"), Environment.UserName);
            if (listener != null)
                listener.onLoginSuccess(user);
        }

        public void logout()
        {
            if (listener != null)
                listener.onLogoutSuccess();
        }

        // Role reports go to the channel's server, which the stand-in has not: each is logged.
        public void createRole(GameRoleInfo roleInfo)
        {
            Report("created", roleInfo);
        }

        public void enterGame(GameRoleInfo roleInfo)
        {
            Report("entered", roleInfo);
        }

        public void updateRole(GameRoleInfo roleInfo)
        {
            Report("updated", roleInfo);
        }

        static void Report(string what, GameRoleInfo roleInfo)
        {
            UnityEngine.Debug.Log("[QuickSDK] role " + what + ": " + roleInfo.gameRoleName + " level " + roleInfo.gameRoleLevel);
        }

        public void pay(OrderInfo orderInfo, GameRoleInfo roleInfo)
        {
            UnityEngine.Debug.Log("[QuickSDK] pay: " + orderInfo.goodsName + " for " + orderInfo.amount + ", order " + orderInfo.cpOrderID + (paymentsPaid ? ", paid" : ", unpaid"));
            if (listener == null)
                return;
            PayResult result = new PayResult { extraParam = orderInfo.extrasParams };
            if (paymentsPaid)
                listener.onPaySuccess(result);
            else
                listener.onPayFailed(result);
        }

        // For tests only: the game never calls it, so the game's payments stay unpaid.
        public void SetPaymentsPaidForTest(bool paid)
        {
            paymentsPaid = paid;
        }
    }
}
