using UnityEngine;

/// <summary>
/// Shows "ver:" followed by the app version in the Text on this object.
/// </summary>
public class version_tip : MonoBehaviour
{

    private UnityEngine.UI.Text txt;

    public version_tip()
    {
    }

    // Use this for initialization
    void Start()
    {
        // Requires a Text component on the same object.
        txt = GetComponent<UnityEngine.UI.Text>();
        txt.text = "ver:" + TCheckResVersion.getAppVersion();
    }

    // Update is called once per frame
    void Update()
    {
    }

}
