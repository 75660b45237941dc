/*
 * A MonoBehaviour with an empty Awake hook and one string constant.
 */
using selnero.message;
using selnero;
using UnityEngine;
using selnero.error;
using selnero.scene;
using xmlconfig;
using SHJXCORE;

public class ABMSCopy : MonoBehaviour
{
    private const string mBtn = "";

    void Awake()
    {
    }
}
