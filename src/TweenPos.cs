/*
 * Plays an NGUI TweenPosition forward and then back once. Init copies the tween's from, to and
 * duration values. Reset moves the object to the start point and replaces the tween with a fresh,
 * disabled one using those values. Play runs the tween forward and adds a one-shot handler that
 * reverses it when it finishes. Init has to run before Reset or Play.
 */
using UnityEngine;

public class TweenPos : MonoBehaviour
{	
	TweenPosition myTweener;
	
	Vector3 from = Vector3.zero;
	Vector3 aim = Vector3.zero;
	float duration ;
	bool isFirst = true;

	public void Init()
	{
		myTweener = transform.GetComponent<TweenPosition> ();
		
		aim = myTweener.to;
		
		from = myTweener.from;
		
		duration = myTweener.duration;
	}

	public void Reset()
	{
		transform.localPosition = from;
		
		// The tween is replaced instead of rewound, and its settings are restored from the values
		// Init saved.
		Destroy(myTweener);

		myTweener = gameObject.AddComponent<TweenPosition>();

		myTweener.enabled = false;
		
		myTweener.duration = duration;
		
		myTweener.to = aim;

		myTweener.from = from;
	}

	public void Play()
	{
		myTweener.enabled = true;
		
		myTweener.PlayForward ();

		EventDelegate.Add(myTweener.onFinished,OnFinishPos);
	}

	public void OnFinishPos()
	{
		// The handler removes itself before reversing, so the reverse run finishing does not start
		// another reverse.
		EventDelegate.Remove(myTweener.onFinished,OnFinishPos);

		myTweener.PlayReverse();
	}
}
