/*
 * Plays this object's legacy animation only while it is visible, setting the parent Animator's nm
 * to 3 when shown and 1 when hidden.
 */
using UnityEngine;

public class Scene_Benma : MonoBehaviour {

	private Animator animator ;
	void Start () {
		GameObject parent = transform.parent.gameObject;
		animator = parent.GetComponent<Animator>();
	}
	
	void OnBecameVisible() {
		if(!animation.isPlaying)
		{
			animation.Play();
			animator.SetInteger("nm",3);
		}
	}
	
	void OnBecameInvisible() {
		if(animation.isPlaying)
		{
			animation.Stop();
			animator.SetInteger ("nm",1);
		}
	}
}
