/*
 * MonoBehaviour with one string constant and an empty Awake.
 */
using UnityEngine;

public class VIPCopy : MonoBehaviour {

    const string mBtn = "";

    void Awake()
    {
    }
}
