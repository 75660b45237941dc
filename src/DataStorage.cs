using UnityEngine;

/// <summary>
/// The client's small local settings (account, last server, per-player flags), kept in PlayerPrefs
/// under the caller's own keys, so PlayerPrefs.HasKey on the same key sees them. Every change is
/// saved at once.
/// </summary>
public class DataStorage
{
    private static DataStorage mInstance;

    public static DataStorage GetInstance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new DataStorage();
            }
            return mInstance;
        }
    }

    public void SetPlayerInfo(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Every caller passes false for flag; what true meant is not evident, and it changes nothing.
    /// </summary>
    public void SetPlayerInfo(string key, string value, bool flag)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// False, with value left as it was, when the key is not stored.
    /// </summary>
    public bool GetPlayerInfo(string key, ref int value)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return false;
        }
        value = PlayerPrefs.GetInt(key);
        return true;
    }

    public bool GetPlayerInfo(string key, ref string value)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return false;
        }
        value = PlayerPrefs.GetString(key);
        return true;
    }

    public bool IsHaveKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    public void DeletePlayerInfo(string key)
    {
        PlayerPrefs.DeleteKey(key);
        PlayerPrefs.Save();
    }
}
