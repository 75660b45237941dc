 /*
  * Makes a particle effect replayable. On the first Awake it records the child particle systems
  * that are emitting and the renderers that are enabled. OnSpawned then turns emission back on
  * after a short delay. OnDespawned clears particles, stops emission, rewinds tweeners, re-enables
  * renderers and shortens trails. Awake itself runs one reset followed by one spawn.
  */
 using UnityEngine;
using System.Collections.Generic;

public  class EffectRunTime : MonoBehaviour {

	/// <summary>
	/// Set once Awake has captured the children; ActiveParticles and ResetComponent do nothing
	/// before that.
	/// </summary>
	private bool bIni =  false;

	ParticleSystem[] _particlesList = null;
	List<ParticleSystem> needActivityParticlesList = new List<ParticleSystem>();
	List<Renderer> preRenderer = new List<Renderer>();
	UITweener[] tweeners = null;
	TrailRenderer[] trailRendererArray = null;

	void Awake()
	{
		if (!bIni)
		{
			trailRendererArray = transform.GetComponentsInChildren<TrailRenderer>();
			_particlesList = gameObject.transform.GetComponentsInChildren<ParticleSystem>();

			if (_particlesList == null)
				return;

			bIni = true;
			// Only systems that are emitting and renderers that are enabled at capture time are
			// recorded, so every later reset restores that snapshot.
			for (int i = _particlesList.Length - 1; i >= 0; -- i)
			{
				if (_particlesList[i].enableEmission)
				{
					needActivityParticlesList.Add(_particlesList[i]);
				}
				if (_particlesList[i].renderer.enabled)
				{
					preRenderer.Add(_particlesList[i].renderer);
				}
			}
			tweeners = gameObject.transform.GetComponentsInChildren<UITweener>();
			ResetComponent();

			OnSpawned();
		}

	}

	void OnSpawned()
	{
		// Emission restarts 0.01 s later rather than within the same call.
		Invoke("ActiveParticles", 0.01f);		
	}

	void OnDespawned()
	{
		ResetComponent();
	}

	void ActiveParticles()
	{
		if (!bIni)
			return;

		// Trails are restored to 1 s while playing, after ResetComponent cut them to 0.1 s.
		SetTrailRenderListTime(1f);
		for (int i = 0; i < needActivityParticlesList.Count; i ++)
		{
			if (needActivityParticlesList[i] != null)
			{
				needActivityParticlesList[i].enableEmission = true;
				needActivityParticlesList[i].Play();
			}
		}
	}

	void ResetComponent()
	{
		if (!bIni)
			return;

		for (int i = 0; i < _particlesList.Length; i ++)
		{
			if (_particlesList[i] != null)
				_particlesList[i].Clear(true);
		}
		
		for (int i = 0; i < needActivityParticlesList.Count; i ++)
		{
			if (needActivityParticlesList[i] != null)
				needActivityParticlesList[i].enableEmission = false;
		}

		for (int i = 0; i < tweeners.Length; i ++)
		{
			UITweener tween = tweeners[i];
			if (tween != null)
			{
				// Each tweener is rewound and enabled so it plays again from its start.
				tween.ResetToBeginning();
				tween.enabled = true;
			}
		}

		for (int i = 0; i < preRenderer.Count; i ++)
		{
			if (preRenderer[i] != null)
				preRenderer[i].enabled =true;
		}

		SetTrailRenderListTime(0.1f);
	}

	public void SetTrailRenderListTime(float time)
	{
		if(trailRendererArray != null)
		{
			for (int i = 0; i < trailRendererArray.Length; i++) 
			{
				trailRendererArray [i].time = time;
			}
		}
	}
}
