using System.Collections.Generic;
using UnityEngine;

namespace ValvaLor
{
    /// <summary>
    /// Assets loaded ahead of use, kept by group and key (SceneManager preloads the bundles that
    /// Constant AllowForPreload names) until Clear, when the player leaves the game.
    /// </summary>
    public class DataPool : Singleton<DataPool>
    {
        public enum DataGroup
        {
            MemoryResident,
        }

        private Dictionary<DataGroup, Dictionary<string, Object>> mPool = new Dictionary<DataGroup, Dictionary<string, Object>>();

        public void Preload(int tblId, DataGroup group, string key)
        {
            ResourceManager.Instance.LoadObjectAsync(tblId, transform, (id, obj, param) =>
            {
                if (null == obj)
                {
                    return;
                }
                if (!mPool.ContainsKey(group))
                {
                    mPool[group] = new Dictionary<string, Object>();
                }
                mPool[group][key] = obj;
            }, null);
        }

        public void Clear()
        {
            mPool.Clear();
        }
    }
}
