/*
 * Carries out GM teleports by moving PersonControl.Instance's transform, and does nothing when
 * there is no instance. BackToBirth uses the current scene's configured respawn point; MoveTo
 * parses x and z from the command and derives height from the terrain. Both deactivate the
 * terrain's "zudang" child while moving and reactivate it afterwards.
 */
using UnityEngine;

/// <summary>
/// GM执行.
/// </summary>
public class GMExecute
{
    public GMExecute() { }

    /// <summary>
    /// 回出生点.
    /// </summary>
    public void BackToBirth()
    {
        if (null != PersonControl.Instance)
        {
            // Assumes scene ids run from 1 to the table count and looks for the entry whose
            // sceneId equals the loaded level name.
            for (int i = 1, e = SceneBase.m_dicValues.Count; i <= e; ++i )
            {
                SceneBase sb = Config.GetSceneBase(i);
                if ( null != sb && sb.sceneId.Equals(GameUtility.CachedLoadedLevelName))
                {
                    GameObject goTerrain = GameObject.Find(GameDefines.Terrain + "/zudang");
                    if (null != goTerrain)
                        goTerrain.SetActive(false);
                    // Config units are scaled by 0.01; for example, resPoint {1200, 500, -300}
                    // becomes (12, 5, -3).
                    PersonControl.Instance.transform.position = new Vector3(sb.resPoint[0] * 0.01f, sb.resPoint[1] * 0.01f, sb.resPoint[2] * 0.01f);
                    if (null != goTerrain)
                        goTerrain.SetActive(true);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 移动到任意坐标.
    /// </summary>
    /// <param name="pos">坐标</param>
    public void MoveTo(string pos)
    {
        if (null != PersonControl.Instance)
        {
            GameObject goTerrain = GameObject.Find(GameDefines.Terrain + "/zudang");
            if (null != goTerrain)
                goTerrain.SetActive(false);
            float x = 0, y = 0, z = 0;
            // For GMMoveTo + "(10.5,20)": the prefix is cut, then the first and last characters
            // are dropped, leaving "10.5,20", so x = 10.5 and z = 20.
            pos = pos.Substring(GameDefines.GMMoveTo.Length);
            pos = pos.Substring(1, pos.Length - 2);
            // A value that fails to parse stays 0; fewer than two comma-separated parts throws.
            float.TryParse(pos.Split(new char[]{ ',' })[0], out x);
            float.TryParse(pos.Split(new char[] { ',' })[1], out z);
            y = AutoCalHeight(x, z);
            PersonControl.Instance.transform.position = new Vector3(x, y, z);
            if (null != goTerrain)
                goTerrain.SetActive(true);
        }
    }

    /// <summary>
    /// 自动计算角色脚底离地面的距离.
    /// </summary>
    /// <param name="posx">x</param>
    /// <param name="posz">z</param>
    /// <returns>根据地形计算的高度 + 0.1f</returns>
    private float AutoCalHeight(float posx, float posz)
    {
        GameObject goTerrain = GameObject.Find(GameDefines.Terrain + "/Terrian");
        if (null != goTerrain)
        {
            TerrainCollider terrain = goTerrain.GetComponent(typeof(TerrainCollider)) as TerrainCollider;
            if (null != terrain)
            {
                TerrainData td = terrain.terrainData;
                if (null != td)
                {
                    // x and z are truncated to int before the lookup, for example 10.9 becomes 10,
                    // and 0.1 is added to the sampled height.
                    return td.GetHeight((int)posx, (int)posz) + 0.1f;
                }
            }
        }
        // Fallback used when the terrain object, its collider or its data is missing.
        return 52;
    }
}
