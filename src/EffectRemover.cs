/*
 * Each frame, deactivates every active transform under this object, itself included, whose name
 * contains sEffectName; the match is case-sensitive.
 */
using UnityEngine;

public class EffectRemover : MonoBehaviour {

    public string sEffectName = "Particle System";
	// Use this for initialization
    public EffectRemover(){

    }
	void Start () {
	
	}
    private void StartRemove()
    {
        Transform[] arrT = GetComponentsInChildren<Transform>();
        foreach (Transform t in arrT)
        {
            if (t.name.Contains(sEffectName))
            {
                t.gameObject.SetActive(false);
            }
        }
    }
	// Update is called once per frame
	void Update () {
        StartRemove();	
	}
}
