/*
 * Places a fixed-size trigger box at a fixed scene position on the AirBall layer, and tells the
 * guide controller when the local player's object enters it, if a controller exists.
 */
using UnityEngine;
using SHJXCORE;
public class NewGuideTrigger : MonoBehaviour
{
    void Start()
    {
        gameObject.transform.position = new Vector3(18.07f, 11.25f, 32.49f);
        gameObject.transform.rotation = Quaternion.identity;
        BoxCollider boxCollider =gameObject.AddComponent<BoxCollider>();
        boxCollider.center = Vector3.zero;
        boxCollider.size = new Vector3(32.42f, 2f, 4.17f);
        boxCollider.isTrigger = true;
        this.gameObject.layer = LayerMask.NameToLayer("AirBall");
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject == PersonControl.Instance.gameObject && NewPlayerGuideControl.Instance != null)
        {
            NewPlayerGuideControl.Instance.OnPlayerEnterTrigger();
        }
    }
}
