/*
 * Holds the client version kind statically; reading vt first re-reads the is_jintu_ver constant.
 */
using UnityEngine;
public class VersionManager : MonoBehaviour
{

    public static versionType _vt = versionType.jintu; 

    public static versionType vt { 
        get {
            getVersion();
            return _vt;
        }
        set
        {
            _vt = value;
        }
    }
    public static void getVersion()
    {
        string str = Config.GetConstant("is_jintu_ver").constant1;
        // Any other string leaves _vt as it was, jintu or the last set value.
        if (str == "1")
        {
            _vt = versionType.jintu;
        }
        else if (str == "2")
        {
            _vt = versionType.jianwan;
        }
        else if (str == "3")
        {
            _vt = versionType.pelvotro;
        }
    }


}
