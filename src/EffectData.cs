/*
 * Positions a spawned effect at a parent or at a named child bone of a body, either attached with
 * the local offset pos or placed once at the world offset, and destroys it lifeTime seconds after
 * Start.
 */
using UnityEngine;

[System.Serializable]
public class EffectData : MonoBehaviour {
    public float lifeTime = 0;
    public string bone = null;
    public Vector3 pos = new Vector3(0, 0, 0);
	// Use this for initialization
	void Start () {
        transform.localRotation = new Quaternion(0, 0, 0, 0);
        Destroy(this.gameObject, lifeTime);
	}
	
	// Update is called once per frame
	void Update () 
    {

	
	}

    /// <summary>
    /// Works like Init but anchors to parent itself instead of looking up a bone.
    /// </summary>
    public void InitTest(Transform parent, bool local)
    {
        if (local == true)
        {
            this.transform.parent = parent;
            this.transform.localPosition = pos;

        }
        else
        {
            this.transform.position = parent.position + pos;
        }    
    }


    //body is player
    public void Init(Transform body, bool local)
    {
        // When body has no child matching bone, the effect is not parented or moved and stays
        // where it was spawned.
        Transform bonePosition = body.FindChild(bone);
        if (null != bonePosition)
        {
            if (true == local)
            {
                this.transform.parent = bonePosition;
                this.transform.localPosition = pos; 
            }
            else
            {
                this.transform.position = bonePosition.position + pos;
            }
        }


    }
}
