/*
 * Shows floating combat and status text over characters by reusing a fixed ring of 20 HUDText
 * widgets created in Init. SetText drops events according to the global HUD and damage-info
 * settings. It then picks the string, color and motion from the event kind and from whether the
 * target is the local player (PersonControl.Instance). SetTextCurve takes the next widget in the
 * ring, moves it to the target's name board, clears its curves through ResetHudText, rebuilds the
 * scale, x, y and alpha keys and hands the text to HUDText.Add. Init must run before any text is
 * shown.
 */
using UnityEngine;
public class HUDTextManager : SHJXCORE.Singleton<HUDTextManager>
{
	/// <summary>
	/// Event kinds passed to SetText. The first six are the ones hidden when damage info is off.
	/// Recover has no case in SetText, so it shows nothing.
	/// </summary>
	public enum TextType
	{
		NORMAL, //普通伤害
		CRITIHIT,//会血
		CRITICAL,//暴击
		MISS,//miss
		PARRY,//格挡
		INVINCIBLE,//免疫
		SKILL,//技能伤害
		Upgrade, //升级
		Recover, //治疗
		RedDrug,	//红药
		BlueDrug,	//蓝药
		GangTree,   //帮主奖励
		
	}

	/// <summary>
	/// Motion presets built in SetTextCurve. Each one fills the scale, x offset, y offset and alpha
	/// curves of a reused HUDText, with the first AddKey argument as curve time.
	/// </summary>
	public enum HUDAnimationType
	{
		LowParabolic,//对方vs攻击
		HighParabolic,//玩家攻击
		VerticalUp ,
        VerticalUpleft,
        VerticalUpDown,
        VerticalUpDownmiss,
        VerticalCritihit,
		gangtree,
	}

	private const int fontSize = 32;
	/// <summary>
	/// Zero stay time passed with every pooled text. Only the level-up text in CreateUpgradeText
	/// uses a nonzero stay, which is 2.
	/// </summary>
	private const float stayTime = 0f;
	/// <summary>
	/// Size of the widget ring. The twenty-first text reuses slot 0 and rewrites its curves,
	/// replacing whatever that slot was still playing.
	/// </summary>
	private const int MaxHudTextCount = 20;
	/// <summary>
	/// Level-up widget, created on first use by CreateUpgradeText and kept for later level-ups.
	/// </summary>
	private GameObject upgradeHud = null;

	/// <summary>
	/// Palette indexed by SetText: 5 for most texts, 3 for the local player's skill text and 6 for
	/// GangTree rewards.
	/// </summary>
	Color[] textColor = new Color[]
	{
		new Color(255/255f, 13/255f, 0/255f, 1f),//红色
		new Color(255/255f, 255/255f, 0/255f, 1f),//黄色
		new Color(255/255f, 254/255f, 132/255f, 1f),//轻黄色
		new Color(255/255f, 0/255f, 228/255f, 1f),//紫红色
		new Color(255/255f, 186/255f, 0/255f, 1f),//橙黄色
		new Color(255/255f, 255/255f, 255/255f, 1f),//白色
		new Color(0/255f, 255/255f, 0/255f, 1f),//绿色
		new Color(0/255f, 170/255f, 255/255f, 1f),//蓝色
		new Color(0/255f, 255/255f, 160/255f, 1f),//青色
	};

	string[] textContent = new string[]
	{
		string.Empty, "hxyj ", "bj ", "sb ", "gd ", "wmz ", "mianyi"
	};

	/// <summary>
	/// Ring of pooled widgets filled by Init. currentHudTextIndex points at the slot the next
	/// SetTextCurve call takes and wraps from 19 back to 0.
	/// </summary>
	private HUDText[] HudTextArr = new HUDText[MaxHudTextCount];
	private int currentHudTextIndex = 0;
	/// <summary>
	/// Prefab for the pooled texts, loaded from Resources once and kept across Init calls.
	/// </summary>
	private GameObject mTextPrefab = null;

	
	public HUDTextManager()
	{

	}

	/// <summary>
	/// Instantiates 20 copies of the prefab under parent and keeps the HUDText found in each.
	/// Calling it again adds 20 more children and points the ring at the new ones.
	/// </summary>
	public void Init(GameObject parent)
	{
		if (null == mTextPrefab)
		{
			mTextPrefab = Resources.Load("UI/Main/NameBoard/SelfHudText") as GameObject;
		}

		for (int i = 0; i < HUDTextManager.MaxHudTextCount; ++i)
		{
			GameObject go = NGUITools.AddChild(parent.gameObject, mTextPrefab);
			HudTextArr[i] = go.GetComponentInChildren<HUDText>();
		}
	}

	public void SetText(TextType textType, object obj, SpritePlayer player)
	{
		// Global switch: with HUD text disabled nothing is shown, level-up text included.
		if (!SysConfig.enableHUDText)
		{
			return;
		}
		// With damage info hidden, only the six combat-result kinds are dropped; skill, potion,
		// level-up and GangTree texts still pass.
		if (!RuntimeSettings.ShowDamageInfo)
		{
			if (textType == TextType.NORMAL || textType == TextType.CRITICAL || textType == TextType.CRITIHIT ||
				textType == TextType.MISS || textType == TextType.PARRY || textType == TextType.INVINCIBLE)
				return;
		}
		// Checked after the settings, so even Upgrade, which uses neither value, needs a non-null
		// player and obj.
		if (null == player || obj == null)
			return;

		switch (textType)
		{
			case TextType.NORMAL:
				// Hits on the local player go through temp with prefix h and use LowParabolic.
				// Hits on others show obj unchanged and use HighParabolic.
				if (player.playerId == PersonControl.Instance.playerId)
				{//显示自己血值
					// For obj -123, temp gives h-h1h2h3.
					SetTextCurve(player, temp(obj, "h"), textColor[5], stayTime, fontSize, HUDAnimationType.LowParabolic);
				}
				else
				{
					SetTextCurve(player, obj, textColor[5], stayTime, fontSize, HUDAnimationType.HighParabolic);
				}
				break;
			case TextType.CRITICAL:
				if (player.playerId == PersonControl.Instance.playerId)
				{
					SetTextCurve(player, "baojih" + temp(obj, "h"), textColor[5], stayTime, fontSize, HUDAnimationType.VerticalUpDown);
				}
				else
				{
					SetTextCurve(player, "baojiy" + obj, textColor[5], stayTime, fontSize, HUDAnimationType.VerticalUpDown);
				}
				break;
			case TextType.CRITIHIT:
				if (player.playerId == PersonControl.Instance.playerId)
				{
					SetTextCurve(player, "huixinh" + temp(obj, "h"), textColor[5], stayTime, fontSize, HUDAnimationType.VerticalCritihit);
				}
				else
				{
					// Critical hits on others use the d prefix in temp instead of h, and both
					// sides share the VerticalCritihit motion.
					SetTextCurve(player, "huixinl" + temp(obj, "d"), textColor[5], stayTime, fontSize, HUDAnimationType.VerticalCritihit);
				}
				break;
			case TextType.MISS:
				if (player.playerId == PersonControl.Instance.playerId)
				{
					SetTextCurve(player, "shanbi", textColor[5], stayTime, fontSize, HUDAnimationType.LowParabolic);
				}
				else
				{
					// A miss on another target is drawn over the local player instead of over that
					// target. It therefore depends on the local player's name board passing the
					// checks in SetTextCurve.
					SetTextCurve(PersonControl.Instance, "weimingzhong", textColor[5], stayTime, fontSize, HUDAnimationType.HighParabolic);
				}
				break;
			case TextType.PARRY:
				if (player.playerId == PersonControl.Instance.playerId)
				{
                    SetTextCurve(player, "gedangh" + temp(obj, "h"), textColor[5], stayTime, fontSize, HUDAnimationType.LowParabolic);
				}
				else
				{
					SetTextCurve(player, "gedangy" + obj, textColor[5], stayTime, fontSize, HUDAnimationType.HighParabolic);
				}
				break;
			case TextType.INVINCIBLE:
				if (player.playerId == PersonControl.Instance.playerId)
				{
					SetTextCurve(player, "mianyih", textColor[5], stayTime, fontSize, HUDAnimationType.HighParabolic);
				}
				else
				{
					SetTextCurve(player, "mianyiy", textColor[5], stayTime, fontSize, HUDAnimationType.HighParabolic);
				}
				break;
			case TextType.SKILL:
				{
					// Skill text differs only by color: index 3 for the local player and 5
					// otherwise. Both use the delayed VerticalUpDownmiss motion.
					if (player.playerId == PersonControl.Instance.playerId)
					{
						SetTextCurve(player, obj, textColor[3], stayTime, fontSize, HUDAnimationType.VerticalUpDownmiss);
					}
					else
					{
						SetTextCurve(player, obj, textColor[5], stayTime, fontSize, HUDAnimationType.VerticalUpDownmiss);
					}
				}
				break;
			case TextType.RedDrug:
				{
					// With isd false every character is kept, so obj 250 becomes v+v2v5v0.
					SetTextCurve(player, "v+" + temp(obj, "v", false),
						textColor[5], stayTime, fontSize, HUDAnimationType.VerticalUp);
				}
				break;
			case TextType.BlueDrug:
				{
					SetTextCurve(player, "l+" + temp(obj, "l", false),
						textColor[5], stayTime, fontSize, HUDAnimationType.VerticalUpleft);
				}
				break;
			case TextType.Upgrade:
				// Level-up ignores player and anchors at the local player's name board. Without a
				// name board nothing is shown.
				if (null != PersonControl.Instance.nameBoard)
				{
					CreateUpgradeText(PersonControl.Instance.nameBoard.NormalHudText.gameObject.transform);
				}
				break;
			case TextType.GangTree:
				// bUI true makes SetTextCurve place the text at the GangTree panel root instead of
				// over player.
				SetTextCurve(player, "+" + obj, textColor[6], stayTime, fontSize, HUDAnimationType.gangtree, true);
				break;
			default:
				break;
		}
	}



	/// <summary>
	/// Shows obj on the next pooled widget with the given motion. It returns without using a slot
	/// when bcc is not visible, has no name board or hud anchor, or its name board is hidden.
	/// </summary>
	private void SetTextCurve(SpritePlayer bcc, object obj, Color co, float stayTime, int fontSize, HUDAnimationType haType, bool bUI = false)
	{
		if (!(ValvaLor.VisibilityManager.Instance.IsVisible(bcc)))
		{
			return;
		}
		if (null == bcc.nameBoard || null == bcc.nameBoard.NormalHudText)
		{
			return ;
		}
		if(!bcc.nameBoard.bShow)
		{
			return;
		}
		// Round robin: each call that passes the checks above takes one slot and advances the
		// index. For example, index 19 hands out slot 19 and wraps to 0.
		HUDText hText = HudTextArr[currentHudTextIndex];
		hText.transform.position = bUI ? GangTreePanel.GetTextRootPos() : bcc.nameBoard.NormalHudText.transform.position;
		currentHudTextIndex++;
		if (currentHudTextIndex >= MaxHudTextCount)
		{
			currentHudTextIndex = 0;
		}
		if (hText == null)
			return;
		// The curves below are built with AddKey, which appends. Keys from the slot's previous
		// animation must be cleared first, or the two sets would merge into one curve.
		ResetHudText(ref hText);
		hText.fontSize = fontSize;
		switch (haType)
		{
			case HUDAnimationType.LowParabolic:
				// Constant 0.7 scale; the five keys only hold the value.
				hText.scaleCurve.AddKey(0.0f, 0.7f);
				hText.scaleCurve.AddKey(0.01f, 0.7f);
				hText.scaleCurve.AddKey(0.03f, 0.7f);
				hText.scaleCurve.AddKey(0.30f, 0.7f);
				hText.scaleCurve.AddKey(1f, 0.7f);
				hText.scaleCurve.SmoothTangents(0, 1.0f);
				hText.scaleCurve.SmoothTangents(1, -1f);

				
				// Range with int arguments excludes the max, so left offsets are -180 to -121 and
				// right offsets are 120 to 179.
				int randomX = UnityEngine.Random.Range(-180, -120);
				int randomX2 = UnityEngine.Random.Range(120, 180);
				int rx = UnityEngine.Random.Range(0, 100);
				int symbol = 1;
				// rx from 0 to 99 sends the text left for 51 to 99 (49 of 100 cases) and right
				// otherwise. symbol makes the last x key continue 60 further the same way, so a
				// right offset of 150 gives keys 0, 150, 210.
				if (rx > 50)
				{
					rx = randomX;
					symbol = -1;
				}
				else
				{
					rx = randomX2;
				}

				hText.xOffsetCurve.AddKey(0.00f, 0);
				hText.xOffsetCurve.AddKey(0.35f, rx);
				hText.xOffsetCurve.AddKey(0.60f, rx + 60 * symbol);
				hText.xOffsetCurve.SmoothTangents(0, 1.0f);
				hText.xOffsetCurve.SmoothTangents(1, -1f);
				hText.xOffsetCurve.SmoothTangents(1, -1f);

				// The text rises 10, then falls to -125 by 0.9, giving the arc. Alpha peaks at 1.2
				// at 0.35 and reaches 0 at 1.0.
				hText.yOffsetCurve.AddKey(0.00f, 0);
				hText.yOffsetCurve.AddKey(0.35f, 10);
				hText.yOffsetCurve.AddKey(0.70f, -105);
				hText.yOffsetCurve.AddKey(0.90f, -125);
				hText.yOffsetCurve.SmoothTangents(0, 1.0f);
				hText.yOffsetCurve.SmoothTangents(1, 0f);
				hText.yOffsetCurve.SmoothTangents(2, -1f);

				hText.alphaCurve.AddKey(0.00f, 1f);
				hText.alphaCurve.AddKey(0.35f, 1.2f);
				hText.alphaCurve.AddKey(0.60f, 0.8f);
				hText.alphaCurve.AddKey(1.00f, 0.0f);

				hText.Add(obj, co, stayTime);
				break;
			case HUDAnimationType.gangtree:
				hText.scaleCurve.AddKey(0.0f, 0.7f);
				hText.scaleCurve.AddKey(0.01f, 0.7f);
				hText.scaleCurve.AddKey(0.03f, 0.7f);
				hText.scaleCurve.AddKey(0.30f, 0.7f);
				hText.scaleCurve.AddKey(1f, 0.7f);
				hText.scaleCurve.SmoothTangents(0, 1.0f);
				hText.scaleCurve.SmoothTangents(1, -1f);

				hText.xOffsetCurve.AddKey(0.00f, 0);
				hText.xOffsetCurve.AddKey(0.35f, 0);
				hText.xOffsetCurve.AddKey(0.60f, 0);
				hText.xOffsetCurve.SmoothTangents(0, 1.0f);
				hText.xOffsetCurve.SmoothTangents(1, -1f);
				hText.xOffsetCurve.SmoothTangents(1, -1f);

				hText.yOffsetCurve.AddKey(0.00f, 0);
				// Times here run to 3, so this text drifts up 100 with no sideways motion and
				// fades over three times the span of LowParabolic.
				hText.yOffsetCurve.AddKey(1f, 30);
				hText.yOffsetCurve.AddKey(2f, 60);
				hText.yOffsetCurve.AddKey(3f, 100);
				hText.yOffsetCurve.SmoothTangents(0, 1.0f);
				hText.yOffsetCurve.SmoothTangents(1, 0f);
				hText.yOffsetCurve.SmoothTangents(2, -1f);

				hText.alphaCurve.AddKey(0.00f,1f);
				hText.alphaCurve.AddKey(0.5f, 1.2f);
        		hText.alphaCurve.AddKey(1.5f, 0.8f);
        		hText.alphaCurve.AddKey(3, 0.0f);

				hText.Add(obj, co, stayTime);
				break;
			case HUDAnimationType.HighParabolic:
				// Scale and y curves are assigned whole, with explicit tangents, instead of being
				// built with AddKey. Scale holds 0.7.
				Keyframe[] keys1 = new Keyframe[6];
				keys1[0] = new Keyframe(-2.328272E-05f, 0.7f, 0.02982214f, 0.02982214f);
				keys1[1] = new Keyframe(0.009997841f, 0.7f, -0.02870523f, -0.02870523f);
				keys1[2] = new Keyframe(0.03999411f, 0.7f, 0.0307288f, 0.0307288f);
				keys1[3] = new Keyframe(0.1343133f, 0.7f, 0.01448506f, 0.01448506f);
				keys1[4] = new Keyframe(0.3050072f, 0.7f, -0.03655914f, -0.03655914f);
				keys1[5] = new Keyframe(0.7988843f, 0.7f, 0f, 0f);
				hText.scaleCurve.keys = keys1;
				int changdu = UnityEngine.Random.Range(0, 2);
				if (changdu == 0) changdu = -1;
				hText.xOffsetCurve.AddKey(0.00f, 0f);
				hText.xOffsetCurve.AddKey(0.50f , 0f * changdu);
				hText.xOffsetCurve.SmoothTangents(0, 0f);
				hText.xOffsetCurve.SmoothTangents(1, 0f);
				Keyframe[] keys = new Keyframe[9];
				// y reaches about 5 by 0.03 and stays near it until about 0.32, then climbs to
				// about 70 by 0.99.
				keys[0] = new Keyframe(0f, 0f, 139.927f, 139.927f);
				keys[1] = new Keyframe(0.01867841f, 2.659557f, 159.2955f, 159.2955f);
				keys[2] = new Keyframe(0.02840076f, 4.511727f, 209.9168f, 209.9168f);
				keys[3] = new Keyframe(0.0314866f, 5.006994f, 0.2789381f, 0.2789381f);
				keys[4] = new Keyframe(0.1244684f, 5.008049f, 0.4796284f, 0.4796284f);
				keys[5] = new Keyframe(0.2318556f, 5.015112f, 0.9396843f, 0.9396843f);
				keys[6] = new Keyframe(0.3156184f, 5.006158f, 5.131166f, 5.131166f);
				keys[7] = new Keyframe(0.3236732f, 5.746449f, 97.04882f, 97.04882f);
				keys[8] = new Keyframe(0.9941347f, 70.10002f, 83.71891f, 83.71891f);
				hText.yOffsetCurve.keys = keys;

				// Alpha flashes to 1.5 at 0.11, holds 1, and drops to 0 between 0.99 and 1.
				hText.alphaCurve.AddKey(0.00f, 1f);
				hText.alphaCurve.AddKey(0.11f, 1.5f);
				hText.alphaCurve.AddKey(0.22f, 1f);
				hText.alphaCurve.AddKey(0.8f, 1f);
				hText.alphaCurve.AddKey(0.99f, 1f);
				hText.alphaCurve.AddKey(1f, 0.0f);

				hText.Add(obj, co, stayTime);
				break;
			case HUDAnimationType.VerticalUp:
				// A single key gives a constant 0.7 scale.
				hText.scaleCurve.AddKey(0.0f, 0.7f);
				hText.scaleCurve.SmoothTangents(0, 0f);

				// Rises fast to 70 by 0.11, then slows to 114 at 0.75, while alpha flashes and
				// fades out by 1.0.
				hText.yOffsetCurve.AddKey(0.00f, 0);
				hText.yOffsetCurve.AddKey(0.01f, 10);
				hText.yOffsetCurve.AddKey(0.11f, 70);
				hText.yOffsetCurve.AddKey(0.75f, 114);
				hText.yOffsetCurve.SmoothTangents(0, 1.0f);
				hText.yOffsetCurve.SmoothTangents(1, -1f);
				hText.yOffsetCurve.SmoothTangents(2, -1f);
				hText.yOffsetCurve.SmoothTangents(3, -1f);

				hText.alphaCurve.AddKey(0.00f, 1f);
				hText.alphaCurve.AddKey(0.11f, 1.5f);
				hText.alphaCurve.AddKey(0.22f, 1f);
				hText.alphaCurve.AddKey(0.8f, 0.6f);
				hText.alphaCurve.AddKey(1.00f, 0.0f);

				hText.Add(obj, co, stayTime, true);
				break;
			case HUDAnimationType.VerticalUpleft:
				hText.scaleCurve.AddKey(0.0f, 0.7f);
				hText.scaleCurve.SmoothTangents(0, 0f);

				// x stays at 20 for the whole run, unlike VerticalUp, which sets no x keys. The
				// rise is also shorter, reaching 80.
				hText.xOffsetCurve.AddKey(0.00f, 20);
				hText.xOffsetCurve.AddKey(0.35f, 20);
				hText.xOffsetCurve.AddKey(0.75f, 20);
				hText.xOffsetCurve.SmoothTangents(0, 1.0f);
				hText.xOffsetCurve.SmoothTangents(1, -1f);
				hText.xOffsetCurve.SmoothTangents(1, -1f);

				hText.yOffsetCurve.AddKey(0.00f, 0);
				hText.yOffsetCurve.AddKey(0.01f, 5);
				hText.yOffsetCurve.AddKey(0.11f, 30);
				hText.yOffsetCurve.AddKey(0.75f, 80);
				hText.yOffsetCurve.SmoothTangents(0, 1.0f);
				hText.yOffsetCurve.SmoothTangents(1, -1f);
				hText.yOffsetCurve.SmoothTangents(2, -1f);
				hText.yOffsetCurve.SmoothTangents(3, -1f);

				hText.alphaCurve.AddKey(0.00f, 1f);
				hText.alphaCurve.AddKey(0.11f, 1.5f);
				hText.alphaCurve.AddKey(0.22f, 1f);
				hText.alphaCurve.AddKey(0.8f, 0.6f);
				hText.alphaCurve.AddKey(1.00f, 0.0f);

				hText.Add(obj, co, stayTime);
				break;
			case HUDAnimationType.VerticalUpDown:
				// Scale pops from 0.6 to 1.4 within 0.01 and settles to 1 by 0.55 while the text
				// rises to 114.
				hText.scaleCurve.AddKey(0.00f, 0.6f);
				hText.scaleCurve.AddKey(0.01f, 1.4f);
				hText.scaleCurve.AddKey(0.10f, 1.3f);
				hText.scaleCurve.AddKey(0.22f, 1.3f);
				hText.scaleCurve.AddKey(0.33f, 1.2f);
				hText.scaleCurve.AddKey(0.55f, 1f);
				hText.scaleCurve.AddKey(1f, 1f);
				hText.scaleCurve.SmoothTangents(0, 1.0f);
				hText.scaleCurve.SmoothTangents(1, 1f);
				hText.scaleCurve.SmoothTangents(2, -1f);
				hText.scaleCurve.SmoothTangents(3, 0f);
				hText.scaleCurve.SmoothTangents(4, -1f);
				hText.scaleCurve.SmoothTangents(5, -1f);

				hText.yOffsetCurve.AddKey(0.00f, 0);
				hText.yOffsetCurve.AddKey(0.11f, 70);
				hText.yOffsetCurve.AddKey(0.75f, 114);
				hText.yOffsetCurve.SmoothTangents(0, 1.0f);
				hText.yOffsetCurve.SmoothTangents(1, -1f);
				hText.yOffsetCurve.SmoothTangents(2, -1f);

				hText.alphaCurve.AddKey(0.00f, 1f);
				hText.alphaCurve.AddKey(0.01f, 1.5f);
				hText.alphaCurve.AddKey(0.22f, 1f);
				hText.alphaCurve.AddKey(0.8f, 0.8f);
				hText.alphaCurve.AddKey(1.00f, 0.0f);

				hText.Add(obj, co, stayTime, true);
				break;
			case HUDAnimationType.VerticalUpDownmiss:
				// Over the first 0.4, scale grows from 0 and alpha fades in while y holds 0. The
				// text then pops to 1.5 scale at 0.41, rises to 114 by 1.15 and is gone by 1.7.
				hText.scaleCurve.AddKey(0.00f, 0f);
				hText.scaleCurve.AddKey(0.4f, 0.8f);
				hText.scaleCurve.AddKey(0.41f, 1.5f);
				hText.scaleCurve.AddKey(0.5f, 1.3f);
				hText.scaleCurve.AddKey(0.62f, 1.3f);
				hText.scaleCurve.AddKey(0.73f, 1.2f);
				hText.scaleCurve.AddKey(0.95f, 1f);
				hText.scaleCurve.AddKey(1.4f, 1f);
				hText.scaleCurve.SmoothTangents(0, -1f);
				hText.scaleCurve.SmoothTangents(1, -1f);
				hText.scaleCurve.SmoothTangents(2, 1f);
				hText.scaleCurve.SmoothTangents(3, -1f);
				hText.scaleCurve.SmoothTangents(4, 0f);
				hText.scaleCurve.SmoothTangents(5, -1f);
				hText.scaleCurve.SmoothTangents(5, -1f);

				hText.yOffsetCurve.AddKey(0.00f, 0);
				hText.yOffsetCurve.AddKey(0.4f, 0);
				hText.yOffsetCurve.AddKey(0.51f, 70);
				hText.yOffsetCurve.AddKey(1.15f, 114);
				hText.yOffsetCurve.SmoothTangents(0, 1.0f);
				hText.yOffsetCurve.SmoothTangents(1, 1f);
				hText.yOffsetCurve.SmoothTangents(2, -1f);
				hText.yOffsetCurve.SmoothTangents(3, -1f);

				hText.alphaCurve.AddKey(0.00f, 0f);
				hText.alphaCurve.AddKey(0.40f, 1f);
				hText.alphaCurve.AddKey(0.71f, 1.5f);
				hText.alphaCurve.AddKey(0.82f, 1f);
				hText.alphaCurve.AddKey(1.50f, 0.8f);
				hText.alphaCurve.AddKey(1.7f, 0.0f);

				hText.Add(obj, co, stayTime, true);
				break;
			case HUDAnimationType.VerticalCritihit:
				// Scale stays 1 throughout; the eight keys only hold it.
				hText.scaleCurve.AddKey(0.00f, 1f);
				hText.scaleCurve.AddKey(0.01f, 1f);
				hText.scaleCurve.AddKey(0.10f, 1f);
				hText.scaleCurve.AddKey(0.22f, 1f);
				hText.scaleCurve.AddKey(0.33f, 1f);
				hText.scaleCurve.AddKey(0.55f, 1f);
				hText.scaleCurve.AddKey(0.70f, 1f);
				hText.scaleCurve.AddKey(1f, 1f);
				hText.scaleCurve.SmoothTangents(0, 1.0f);
				hText.scaleCurve.SmoothTangents(1, 1f);
				hText.scaleCurve.SmoothTangents(2, -1f);
				hText.scaleCurve.SmoothTangents(3, 0f);
				hText.scaleCurve.SmoothTangents(4, -1f);
				hText.scaleCurve.SmoothTangents(5, -1f);

				hText.yOffsetCurve.AddKey(0.00f, 0);
				hText.yOffsetCurve.AddKey(0.11f, 20);
				hText.yOffsetCurve.AddKey(0.77f, 120);
				hText.yOffsetCurve.AddKey(1f, 130);
				hText.yOffsetCurve.SmoothTangents(0, 1.0f);
				hText.yOffsetCurve.SmoothTangents(1, -1f);
				hText.yOffsetCurve.SmoothTangents(2, -1f);

				// Alpha stays at 1 or above until 1.0 and reaches 0 at 2, so the text lingers
				// after the y rise ends at 1.
				hText.alphaCurve.AddKey(0.00f, 1f);
				hText.alphaCurve.AddKey(0.01f, 1.5f);
				hText.alphaCurve.AddKey(0.22f, 1.2f);
				hText.alphaCurve.AddKey(0.8f, 1f);
				hText.alphaCurve.AddKey(1.00f, 1f);
				hText.alphaCurve.AddKey(1.50f, 0.5f);
				hText.alphaCurve.AddKey(2, 0.0f);

				hText.Add(obj, co, stayTime, true);
				break;
			default:
				break;
		}
	}

	//升级
	private void CreateUpgradeText(Transform trans)
	{
		// Places the single level-up widget 0.1 world units above trans and plays E with a stay of
		// 2. A null trans does nothing.
		if (null == trans)
		{
			return;
		}

		// Created once under HUDRoot.go and reused, so repeated level-ups replay the same widget.
		if (null == upgradeHud)
		{
			GameObject prefab = Resources.Load("UI/Main/NameBoard/UpdateText") as GameObject;
			upgradeHud = NGUITools.AddChild(HUDRoot.go, prefab);
			upgradeHud.name = "UpgradeHud";
		}

		HUDText updateText = upgradeHud.GetComponentInChildren<HUDText>();
		if (updateText == null)
			return;


		upgradeHud.transform.position = new Vector3(trans.position.x, trans.position.y + 0.1f, trans.position.z);
		updateText.Add("E", Color.white, 2, true);
	}

	//重置曲线
	private void ResetHudText(ref HUDText hText)
	{
		// Removes keys from the last index down, so the indices still to be removed stay valid
		// after each removal.
		for (int i = hText.scaleCurve.keys.Length - 1; i >= 0; i--)
		{
			hText.scaleCurve.RemoveKey(i);
		}
		for (int i = hText.xOffsetCurve.keys.Length - 1; i >= 0; i--)
		{
			hText.xOffsetCurve.RemoveKey(i);
		}
		for (int i = hText.yOffsetCurve.keys.Length - 1; i >= 0; i--)
		{
			hText.yOffsetCurve.RemoveKey(i);
		}
		for (int i = hText.alphaCurve.keys.Length - 1; i >= 0; i--)
		{
			hText.alphaCurve.RemoveKey(i);
		}
	}

	/// <summary>
	/// Puts s before each character of obj's text. With isd true, the first character is skipped
	/// and the result starts with s and a dash, so -123 with h gives h-h1h2h3. With isd false all
	/// characters are kept, so 250 with v gives v2v5v0. A null obj gives an empty string.
	/// </summary>
	private string temp(object obj, string s, bool isd = true)
	{
		string num = string.Empty;
		string reNum = string.Empty;
		if (obj == null)
			return string.Empty;
		// Concatenation turns obj into its ToString text before the characters are walked.
		num += obj;
		for (int i = (isd == true ? 1 : 0); i < num.Length; i++)
		{
			reNum += s + num.Substring(i, 1);
		}
		if (isd == true)
		{
			reNum = s + "-" + reNum;
		}
		return reNum;
	}
}
