using UnityEngine;

/// <summary>
/// Empty behaviour; Excute, Start and Update do nothing.
/// </summary>
public class FaShiEff : MonoBehaviour
{
    public void Excute()
    {
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
