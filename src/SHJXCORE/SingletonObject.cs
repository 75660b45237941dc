using UnityEngine;

namespace SHJXCORE
{
    /// <summary>
    /// One component per T on a GameObject of its own, made on first use and kept across scene loads.
    /// Spawn runs once, after the component is added; subclasses add their other components there.
    /// </summary>
    public class SingletonObject<T> : MonoBehaviour where T : SingletonObject<T>
    {
        private static T mInstance;

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<T>();
                    mInstance.Spawn();
                }
                return mInstance;
            }
        }

        protected virtual void Spawn()
        {
        }
    }
}
