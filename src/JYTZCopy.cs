/*
 * A MonoBehaviour whose Awake callback does no work.
 */
using UnityEngine;

public class JYTZCopy : MonoBehaviour
{
    const string mBtn ="";

    void Awake()
    {
       
    }
}
