using UnityEngine;

namespace ValvaLor
{
    public class Singleton<T> : MonoBehaviour where T : Singleton<T>
    {
        /// <summary>
        /// Static fields in a generic class exist once per closed type, so each T keeps its own
        /// instance and quitting flag.
        /// </summary>
        private static T _mInstance;

        private static bool applicationIsQuitting = false;

        /// <summary>
        /// When Unity quits, it destroys objects in a random order.
        /// In principle, a Singleton is only destroyed when application quits.
        /// If any script calls Instance after it have been destroyed, 
        ///   it will create a buggy ghost object that will stay on the Editor scene
        ///   even after stopping playing the Application. Really bad!
        /// So, this was made to be sure we're not creating that buggy ghost object.
        /// </summary>
        private void OnDestroy()
        {
            // Set as soon as any instance of T is destroyed; from then on Instance always returns
            // null, except when Instance itself destroys duplicates.
            applicationIsQuitting = true;
        }

        private static object _lock = new object();

        public static T Instance
        {
            get
            {
                if (applicationIsQuitting)
                {
                    return null;
                }

                lock (_lock)
                {
                    // Unity's overloaded bool treats a destroyed object as missing, so this also
                    // catches a destroyed cached instance.
                    if (!_mInstance)
                    {
                        var instanceName = typeof(T).Name + " (Singleton)";
                        var instances = FindObjectsOfType(typeof(T)) as T[];
                        if (instances.Length > 0)
                        {
                            if (instances.Length == 1)
                            {
                                _mInstance = instances[0];
                                _mInstance.gameObject.name = instanceName;
                                return _mInstance;
                            }

                            // With more than one in the scene, all are destroyed and a fresh one
                            // is created below.
                            foreach (var ins in instances)
                            {
                                DestroyImmediate(ins.gameObject);
                            }
                            applicationIsQuitting = false;
                        }

                        var singleton = new GameObject(instanceName, typeof(T));
                        _mInstance = singleton.GetComponent<T>();
                        // Only a created singleton survives scene loads; one found in the scene
                        // keeps its own lifetime.
                        DontDestroyOnLoad(singleton);
                    }
                }

                return _mInstance;
            }
        }
    }
}
