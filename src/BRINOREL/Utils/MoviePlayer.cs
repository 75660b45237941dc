/*
 * Plays a full-screen mp4 through one static GameObject carrying this component: PlayMovie creates
 * that object if absent, the instance plays MovieFile plus ".mp4", then EndPlay clears the
 * reference and destroys the object, and exceptions are swallowed.
 */
using System;

using UnityEngine;
namespace BRINOREL.Utils
{
	[RequireComponent(typeof(GUITexture))]
	[RequireComponent(typeof(AudioSource))]
	public class MoviePlayer : MonoBehaviour
	{
		private static GameObject _MovieObject;
		private WWW _www;
		private bool _Started = false;
		private string _fullURL;
		private void Awake()
		{
			// Whichever instance wakes last becomes the shared target.
			MoviePlayer._MovieObject = base.gameObject;
		}
		private void Update()
		{
		}
		public static void PlayMovie(string MovieFile)
		{
			try
			{
				if (null == MoviePlayer._MovieObject)
				{
					MoviePlayer._MovieObject = new GameObject("_MoviePlayer");

					MoviePlayer._MovieObject.AddComponent<MoviePlayer>();
				}

				MoviePlayer._MovieObject.GetComponent<MoviePlayer>()._PlayMovie(MovieFile);
			}
			catch (UnityException)
			{
			}
			catch (Exception)
			{
			}
		}
		public void _PlayMovie(string MovieFile)
		{
			try
			{

				Handheld.PlayFullScreenMovie(MovieFile + ".mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);

				EndPlay();
			}
			catch (UnityException)
			{
			}
			catch (Exception)
			{
			}
		}
		private void EndPlay()
		{
			// Clearing the static first makes IsPlaying false and lets the next PlayMovie build a
			// new object.
			MoviePlayer._MovieObject = null;

			UnityEngine.Object.Destroy(base.gameObject);
		}
		public static bool IsPlaying()
		{
			return null != MoviePlayer._MovieObject;
		}
	}
}
