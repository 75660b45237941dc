/*
 * Sets and restores the hero's PK mode, storing it per player and refreshing the main-screen mode
 * selector when it exists. On the first check after login, a saved mode allowed by the current
 * scene is sent to the server; otherwise the current mode is saved and shown.
 */
using UnityEngine;
using selnero.message;

/// <summary>
///  主角PK管理器
/// </summary>
public class HeroPkManager
{


    public HeroPkManager()
    {
    }

    public static void ChangePkMode(int mode)
    {
        // 屏蔽队伍模式
        if (mode == (int)Enum_PKModeType.PK_MODE_TEAM)
        {
            // Team mode is never applied; it is stored and shown as peace mode.
            mode = (int)Enum_PKModeType.PK_MODE_PEACE;
        }

        PersonControl.Instance.pkMode = mode;
        // The storage key combines SavePKMode with the player ID, so each character keeps its own
        // mode.
        DataStorage.GetInstance.SetPlayerInfo(GameDefines.SavePKMode + PersonControl.Instance.playerId, mode);

		if(null != SelectModeInMain.Instance)
		{
			SelectModeInMain.Instance.ChangePKModeHandle(mode, true);
		}
    }

    public static void CheckPKModeValid()
    {
        if (PersonControl.Instance.playerId > 0)
        {
            if (!PersonControl.Instance.bPkModeInit)
            {
                // Set before validation, so the saved mode is tried only once even if it does not
                // match.
                PersonControl.Instance.bPkModeInit = true;
                int mode = -1;
                DataStorage.GetInstance.GetPlayerInfo(GameDefines.SavePKMode + PersonControl.Instance.playerId, ref mode);
                SceneBase sceninfo = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
                int[] modegroup = DConfig.GetIntArray(sceninfo.pkModeGroup);
                for (int i = 0; i < modegroup.Length; i++)
                {
                    // The saved mode is reused only if the scene's pkModeGroup lists it.
                    if (mode == modegroup[i])
                    {
                        if (mode != PersonControl.Instance.pkMode)
                        {
                            PlayerNetFunction.SendChangePKMode(mode);

                            // Returns without saving or refreshing the UI; the change waits for
                            // the server request.
                            return;
                        }
                    }
                }
            }

            // Reached on later checks or when the saved mode is invalid or already active.
            DataStorage.GetInstance.SetPlayerInfo(GameDefines.SavePKMode + PersonControl.Instance.playerId, PersonControl.Instance.pkMode);

			if(null != SelectModeInMain.Instance)
			{
				SelectModeInMain.Instance.ChangePKModeHandle(PersonControl.Instance.pkMode, false);
			}
        }
    }
}
