/*
 * Gives other code the last started instance through getInst, whose Msg writes into the attached
 * Text.
 */
using UnityEngine;

public class msg_init : MonoBehaviour
{
    private UnityEngine.UI.Text msg;

    private static msg_init inst;
    public msg_init()
    {
    }

    // Use this for initialization
    void Start()
    {
        inst = this;
        msg = GetComponent<UnityEngine.UI.Text>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Msg(string co)
    {
        if (msg != null)
        {
            msg.text = co;
        }
    }

    /// <summary>
    /// Returns null until some instance's Start has run.
    /// </summary>
    internal static msg_init getInst()
    {
        return inst;
    }
}
