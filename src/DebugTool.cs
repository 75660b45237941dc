/*
 * Debug helper that records, as strings, what lies under the mouse. GameRay casts a physics ray up
 * to 200 units from the main camera and stores the hit object's hierarchy path; uiRay stores the
 * path of UICamera.hoveredObject. GameRay clears path whenever uipath is set, so a UI hover hides
 * the scene hit. CheckBagInfo notes whether a BagCell's m_data is set.
 */
using UnityEngine;
public class DebugTool : MonoBehaviour {

    private string path = string.Empty;
    private string uipath = string.Empty;
    public GUISkin bb;
    public string baginfo = string.Empty;
    public DebugTool(){

    }
    void Awake()
    {
    }
    void CheckBagInfo( GameObject t)
    {
        if (!t)
        {
            baginfo = string.Empty;
            return;
        }

        BagCell bc = t.GetComponent<BagCell>();
        if(bc)
        {
            if (bc.m_data == null)
            {
                baginfo = "null";
            }
            else
            {
                baginfo = "not null";
            }

        }
        else
        {
            baginfo = string.Empty;
        }
    }
    void GameRay()
    {

        if (!Camera.main || uipath != string.Empty)
        {
            path = string.Empty;
            return;
        }
             Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
             RaycastHit hit;
             if (Physics.Raycast(ray, out hit, 200))
             {
                 path = GetGameObjectPath(hit.transform.gameObject);
             }
             else
             {
                 path = string.Empty;
             }

    }
    void uiRay()
    {
        uipath = GetGameObjectPath(UICamera.hoveredObject);
    }

    public static string GetGameObjectPath(GameObject obj)
    {
        if(obj == null)
        {
            return string.Empty;
        }
        // Builds the path leaf first, prepending each parent: child B under root A gives "/A/B".
        string path = "/" + obj.name;
        while (obj.transform.parent != null)
        {
            obj = obj.transform.parent.gameObject;
            path = "/" + obj.name + path;
        }
        return path;
    }

	public static string getTime()
    {
        return System.DateTime.Now.ToString("mm:ss");
    }
}
