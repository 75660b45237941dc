/*
 * Holds game-wide constants read from Config by string key. Init must run before the properties
 * hold config values; until then they stay at their defaults of zero.
 */
using UnityEngine;
using SHJXCORE;

public class ConstValue:Singleton<ConstValue> {
	private string PlayerDefaultSpeedID = "init_speed";
	private string MaxLevelID = "max_level";
	private string MusicDuringTimeID = "music_during_time";

	private float _PlayerDefaultSpeed;
	public float PlayerDefaultSpeed
	{
		get {return _PlayerDefaultSpeed;}
		set {_PlayerDefaultSpeed = value;}
	}

	private int _MaxLevel;

	public int MaxLevel {
		get {return _MaxLevel;}
		set {_MaxLevel = value;}
	}

	private float _MusicDuringTime;
	public float MusicDuringTime {
		get {return _MusicDuringTime;}
		set {_MusicDuringTime = value;}
	}

	public void Init(){

		Constant c = Config.GetConstant (PlayerDefaultSpeedID);
		// A missing config entry leaves the current value unchanged, so Init can run again without
		// wiping values that are already set.
		if (c != null) {
			// The stored number is scaled down by 100, so a configured 500 gives a default speed
			// of 5.
			_PlayerDefaultSpeed = c.constant2 * 0.01f;
		}

		c = Config.GetConstant (MusicDuringTimeID);
		if (c != null) {
			_MusicDuringTime = c.constant2;
		}

		//player最大等级
		c = Config.GetConstant (MaxLevelID);
		if (c != null) {
			this.MaxLevel = c.constant2;
		}
	}
}
