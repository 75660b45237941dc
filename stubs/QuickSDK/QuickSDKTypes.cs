// Stand-ins for QuickSDK's data classes (namespace quicksdk): UserInfo, GameRoleInfo, OrderInfo, PayResult,
// ErrorMsg, as the game fills and reads them. See QuickSDK.cs.
namespace quicksdk
{
    public class UserInfo
    {
        public string uid { get; private set; }
        public string token { get; private set; }
        public string userName { get; private set; }

        public UserInfo()
        {
        }

        public UserInfo(string uid, string token, string userName)
        {
            this.uid = uid;
            this.token = token;
            this.userName = userName;
        }
    }

    public class GameRoleInfo
    {
        public string gameRoleBalance;
        public string gameRoleID;
        public string gameRoleLevel;
        public string gameRoleName;
        public string gameRoleGender;
        public string gameRolePower;
        public string partyName;
        public string partyId;
        public string partyRoleId;
        public string partyRoleName;
        public string serverID;
        public string serverName;
        public string vipLevel;
        public string roleCreateTime;
        public string professionId;
        public string profession;
        public string friendlist;
    }

    public class OrderInfo
    {
        public string goodsID;
        public string goodsName;
        public string goodsDesc;
        public string quantifier;
        public string cpOrderID;
        public string extrasParams;
        public int count;
        public double amount;
        public double price;
    }

    public class PayResult
    {
        public string extraParam;
    }

    // The stand-in never fails, so it never makes one.
    public class ErrorMsg
    {
    }
}
