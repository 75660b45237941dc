using UnityEngine;

namespace ValvaLor
{
    /// <summary>
    /// 剧情节点: the scene action elements (SAPatrol walkers) of the scene being left; LoadingMng
    /// clears them before the next scene comes in.
    /// </summary>
    public class SceneActionManager : Singleton<SceneActionManager>
    {
        public void Clear()
        {
            foreach (SAPatrol patrol in FindObjectsOfType(typeof(SAPatrol)))
            {
                Destroy(patrol.gameObject);
            }
        }
    }
}
