using UnityEngine;

public class PosControl : MonoBehaviour {


     
    public Vector3 before;
    public Vector3 after;
	// Use this for initialization
    public PosControl(){

    }
	void Start () {
	
	}
    /// <summary>
    /// Local positions, so before and after are relative to the parent.
    /// </summary>
    public void setPosBefore()
    {
        transform.localPosition = before;
    }
    public void setPosAfter(){
        transform.localPosition = after;
    }
	// Update is called once per frame
	void Update () {
	
	}
}
