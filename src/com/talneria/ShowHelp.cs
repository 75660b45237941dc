/*
 * Turns rows of the Show table into runtime presentation: sounds, background music, camera shakes,
 * afterimages, material tints, skill-break flags, blinks and particle effects bound to bones,
 * targets or world points. ShowBase.Create resolves a Show row, filters it through the caster's
 * visibility and the RuntimeSettings toggles, then dispatches on the row's type to one of the
 * small AE_/Show_ helper classes. Particle effects are loaded asynchronously through
 * ResourceManager, placed relative to the caster's bone and facing, moved to the effect layer and
 * destroyed after their lifetime. Most particle types also hold a slot in a shared static counter
 * for their lifetime, and that counter caps how many effects other players may spawn at once.
 */
using System;
using UnityEngine;
using managers;
using SHJXCORE;
using ValvaLor;
using System.Collections;

namespace com.talneria
{
    public class ShowBase
    {
        /// <summary>
        /// Numeric values match the Show table's type column, which Create casts to this enum; a
        /// value with no case falls through every switch and nothing plays.
        /// </summary>
        public enum ShowType
        {
            ST_Sound = 1,		        //音效
            ST_CameraShake = 2,         //摄像机震动
            ST_CameraShakeSelf = 3,     //摄像机震动
            ST_HitAni = 4,		        //受击
            ST_HitDead = 5,		        //死亡
            ST_HitDamage = 6,	        //数值
            ST_HitEffect = 7,           //受击特效
            ST_SelfShadow = 9,           //残影

            ST_EffectSlef = 20,		//自身特效
            ST_EffectTarget = 21,	//目标特效

            ST_EffectSelfStay = 22,	//自身停留特效
            ST_EffectTargeStay = 23,	//目标停留特效

            ST_EffectTracking = 24,		//自己位置飞向目标位置
            ST_EffectBullet = 25,		//子弹特效

            ST_EffectPosition = 26,     //世界坐标特效

            ST_EffectParabola = 27,     //抛物线
            ST_EffectParabolaTarget = 28,     //抛物线目标

            ST_BreakSkill = 30,		//断技能
            ST_Blink2Target = 32,	//闪现到目标身侧

            ST_Material = 33,       //材质效果
            ST_Material_Color = 34, //材质颜色效果
            ST_BGM = 35,            //背景声音
            ST_SoundSelf = 36,		//自身音效
        }

        /// <summary>
        /// Cap on effects counted in EffectCount, enforced in CanCreateEffect only for players
        /// other than the main player.
        /// </summary>
        public static int MaxOtherEffect = 3;

        /// <summary>
        /// Number of counted effects still within their lifetime; it is shared by all players, so
        /// the main player's effects also use up the cap that other players are checked against.
        /// </summary>
        static int EffectCount = 0;
		
		/// <summary>
		/// Holds one slot of EffectCount for the given seconds: incremented when the coroutine
		/// starts and decremented after the wait, so with MaxOtherEffect at 3 a fourth effect from
		/// another player is refused until one of the three has waited out its lifetime.
		/// </summary>
		static IEnumerator SelfCountControl(float time)
		{
			EffectCount++;
			yield return new WaitForSeconds(time);
			EffectCount--;
		}
		/// <summary>
		/// Runs the coroutine on ResourceManager's MonoBehaviour because ShowBase is a plain class
		/// and cannot start coroutines itself.
		/// </summary>
		public static void CountControl(float time)
		{
			ResourceManager.Instance.StartCoroutine(SelfCountControl(time));			
		}
		
        /// <summary>
        /// A null player always yields false. The main player is gated only by ShowSelfSkillEffect;
        /// any other player must pass the other-effects setting, have a PlayerObj, be visible to
        /// VisibilityManager and find EffectCount below MaxOtherEffect, checked in that order.
        /// </summary>
        static bool CanCreateEffect(DummyPlayer player)
        {
            if (null != player)
            {
                if (!player.IsMainPlayer())  //不是自己主角
                {
                    if (!RuntimeSettings.ShowOtherSkillEffect)
                    {
                        return false;
                    }

                    if (null == player.PlayerObj)
                    {
                        return false;
                    }

                    if (!VisibilityManager.Instance.IsVisible(player.PlayerObj))
                    {
                        return false;
                    }

                    if (EffectCount >= MaxOtherEffect)
                    {
                        return false;
                    }
                }
                else
                {
                    if (!RuntimeSettings.ShowSelfSkillEffect)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks up the Show row by ID and forwards it; a missing row is logged and nothing plays.
        /// </summary>
        public static void Create(bool createRole, int ShowTabID, DummyPlayer DPself = null, object ExtParam = null)
        {
            Show ShowTab = Config.GetShow(ShowTabID);
            if (null != ShowTab)
            {
                Create(createRole, ShowTab, DPself, ExtParam);
            }
            else
            {
                Debug.LogError(string.Format("Show 表 未找到 ID ： {0} ",ShowTabID));
            }
        }

        /// <summary>
        /// Maps a hung-point index to its description; indices without a case, such as 11 or 12,
        /// give an empty string.
        /// </summary>
        private static string getHugPointDoc(int i)
        {
            string m = string.Empty;
            switch (i)
            {
                case 0: m = "无需挂点(音效、摄像机无需挂点)"; break;
				case 1: m = "脚下"; break;
				case 2: m = "身体受击点"; break;
				case 3: m = "身体中心点"; break;
				case 4: m = "头顶状态点"; break;
				case 5: m = "左手武器点"; break;
				case 6: m = "右手武器挂点"; break;
				case 7: m = "右手武器点"; break;
				case 8: m = "武器特效点"; break;
				case 9: m = "右眼"; break;
				case 10: m = "左眼"; break;
				case 13: m = "头部特效点"; break;
            }
            return m;
        }
        /// <summary>
        /// Filters in order: the visual-effect gate, then the BGM, skill sound, camera and
        /// afterimage toggles, and only then dispatches on the type. createRole overrides just the
        /// first gate, so a muted skill sound stays muted even when createRole is true.
        /// </summary>
        public static void Create(bool createRole, Show ShowTab, DummyPlayer DPself = null, object ExtParam = null)
        {
			// A missing Bundles row is only logged; execution continues and the type switch below
			// still runs.
			Bundles bundleTab = Config.GetBundles(ShowTab.resID);
			if(null != bundleTab)
			{
				string HugPointDoc = getHugPointDoc(ShowTab.hungPoint);
			}
			else
			{
				Debug.LogError(string.Format("Bundles 表 未找到 ID ： {0}, showID:{1} ", ShowTab.resID,ShowTab.id));
			}

            // With DPself null this is false, so every particle type returns early below unless
            // createRole forces creation.
            bool bCanCreate = CanCreateEffect(DPself);
            if (createRole)
            {
                bCanCreate = true;
            }

            if (!bCanCreate)
            {
              // Only particle-effect types are blocked here; sounds, shakes, materials and other
              // non-visual types still go on to the setting checks below.
              switch ((ShowType)ShowTab.type)
              {
                case ShowType.ST_EffectSlef:
				case ShowType.ST_EffectTarget:
				case ShowType.ST_EffectSelfStay:
				case ShowType.ST_EffectTargeStay:
				case ShowType.ST_EffectTracking:
				case ShowType.ST_EffectBullet:
                case ShowType.ST_EffectPosition:
                case ShowType.ST_EffectParabola:
                case ShowType.ST_EffectParabolaTarget:
                case ShowType.ST_HitEffect:
					return ;
              }
            }

            if (!RuntimeSettings.ShowSceneBGM && 
                (ShowType)ShowTab.type == ShowType.ST_BGM)
            {
                return ;
            }

            if (!RuntimeSettings.ShowSkillSound &&
                ((ShowType)ShowTab.type == ShowType.ST_Sound ||
                 (ShowType)ShowTab.type == ShowType.ST_SoundSelf) )
            {
                return ;
            }

            if (!RuntimeSettings.ShowSkillCamera &&
                ((ShowType)ShowTab.type == ShowType.ST_CameraShake ||
                 (ShowType)ShowTab.type == ShowType.ST_CameraShakeSelf))
            {
                return;
            }

            if (!RuntimeSettings.ShowRoleShadow &&
                ((ShowType)ShowTab.type == ShowType.ST_SelfShadow))
            {
                return;
            }

            // The particle cases pass DPself on without a null check, and can reach here with it
            // null only when createRole is true.
            switch ((ShowType)ShowTab.type)
            {
                case ShowType.ST_Material:
                case ShowType.ST_Material_Color:
                    if (DPself != null)
                    {
                        Show_MaterialEffect.GetMe().Play(DPself, ShowTab);
                    }
                    break;
                // Plays for any caster, unlike ST_SoundSelf, which plays only when the caster is
                // the main player.
                case ShowType.ST_Sound://声音
                    {
                        AudioManager.Instance.PlaySound(ShowTab.resID);
                    }
                    break;
                case ShowType.ST_SoundSelf://自己声音
                    {
                        if (DPself != null && DPself.IsMainPlayer())
                        {
                            AudioManager.Instance.PlaySound(ShowTab.resID);
                        }
                    }
                    break;
                case ShowType.ST_BGM:
                    AudioManager.Instance.PlayBgmByResID(ShowTab.resID);
                    break;

                // ShowTab.param is passed on as the name of the camera animation clip to play.
                case ShowType.ST_CameraShake://摄像机震动
                    {
                        AE_CameraShake.Play(ShowTab.param, ShowExt_ee.LifeTime(ShowTab));
                    }
                    break;
                // Played only for the main player's own shows; rows of this type from other
                // casters do nothing.
                case ShowType.ST_CameraShakeSelf://摄像机震动
                    {
                        if (null != DPself && DPself.IsMainPlayer())
                        {
                            AE_CameraShakeSelf.Play(ShowTab.param, ShowExt_ee.LifeTime(ShowTab));
                        }
                    }
                    break;

                // A nonzero subtype becomes the boolean flag passed to Show_SelfShadow.
                case ShowType.ST_SelfShadow://残影
                    {
                        if (null != DPself)
                        {
							Show_SelfShadow.Play(DPself, 0 != ShowTab.subtype);
                        }
                    }
                    break;

                // Hit effects always attach at Bone_Hit regardless of the row's bone, and unlike
                // the other particle types they take no slot in EffectCount.
                case ShowType.ST_HitEffect://受击
                    {
                        if (null != DPself)
                        {
                            AE_EffectSelfStay.Play(DPself, GameUtility.enBone.Bone_Hit, ShowTab.resID, ShowExt_ee.LifeTime(ShowTab), ShowExt_ee.Positon(ShowTab), ShowExt_ee.Scale(ShowTab), ShowExt_ee.Rotation(ShowTab), ExtParam);
                        }
                    }
                    break;

                // Each particle case takes its bone from ShowExt_ee.BonePositon and calls
                // CountControl with the same lifetime, so the shared counter covers the effect
                // while it exists.
                case ShowType.ST_EffectSlef://自己位置静态特效
                    {
                        AE_EffectSelf.Play(DPself, ShowExt_ee.BonePositon(ShowTab), ShowTab.resID, ShowExt_ee.LifeTime(ShowTab), ShowExt_ee.Positon(ShowTab), ShowExt_ee.Scale(ShowTab), ShowExt_ee.Rotation(ShowTab), ExtParam);
						CountControl(ShowExt_ee.LifeTime(ShowTab));
					}
                    break;
                case ShowType.ST_EffectTarget://目标位置静态特效
                    {
                        AE_EffectTarget.Play(DPself, ShowExt_ee.BonePositon(ShowTab), ShowTab.resID, ShowExt_ee.LifeTime(ShowTab), ShowExt_ee.Positon(ShowTab), ShowExt_ee.Scale(ShowTab), ShowExt_ee.Rotation(ShowTab), ExtParam);
						CountControl(ShowExt_ee.LifeTime(ShowTab));
					}
                    break;

                case ShowType.ST_EffectSelfStay://自己静态停留特效
                    {
                        AE_EffectSelfStay.Play(DPself, ShowExt_ee.BonePositon(ShowTab), ShowTab.resID, ShowExt_ee.LifeTime(ShowTab), ShowExt_ee.Positon(ShowTab), ShowExt_ee.Scale(ShowTab), ShowExt_ee.Rotation(ShowTab), ExtParam);
						CountControl(ShowExt_ee.LifeTime(ShowTab));
					}
                    break;

                case ShowType.ST_EffectTargeStay://目标停留静态特效
                    {
                       
                        AE_EffectTargetStay.Play(DPself, ShowExt_ee.BonePositon(ShowTab), ShowTab.resID, ShowExt_ee.LifeTime(ShowTab), ShowExt_ee.Positon(ShowTab), ShowExt_ee.Scale(ShowTab), ShowExt_ee.Rotation(ShowTab), 0 != ShowTab.subtype, ExtParam);
						CountControl(ShowExt_ee.LifeTime(ShowTab));
					
					}
                    break;

                case ShowType.ST_EffectTracking://自己位置追踪目标位置特效
                    {

                        // holdtime is stored in milliseconds; dividing by 1000 gives seconds, so a
                        // holdtime of 500 becomes 0.5.
                        AE_EffectTracking.Play(DPself, ShowExt_ee.BonePositon(ShowTab), ShowExt_ee.Positon(ShowTab), ShowTab.resID, ((float)ShowTab.holdtime) / 1000.0f, ShowExt_ee.LifeTime(ShowTab), ShowExt_ee.Speed(ShowTab), ShowTab.ext);
						CountControl(ShowExt_ee.LifeTime(ShowTab));
					}
                    break;

                case ShowType.ST_EffectBullet://自己位置发射子弹特效
                    {

                        AE_EffectBullet.Play(DPself, ShowExt_ee.BonePositon(ShowTab), ShowTab.resID, ShowExt_ee.Positon(ShowTab), ShowExt_ee.Rotation(ShowTab), ((float)ShowTab.holdtime) / 1000.0f, ShowExt_ee.LifeTime(ShowTab), ShowExt_ee.Speed(ShowTab), ShowTab.ext);
						CountControl(ShowExt_ee.LifeTime(ShowTab));
					}
                    break;
                // ExtParam must be a boxed Vector3 holding the world position; any other value
                // skips the effect and leaves the counter untouched.
                case ShowType.ST_EffectPosition://世界坐标特效
                    {
                        if ((null != ExtParam) && (ExtParam is Vector3))
                        {
                            Vector3 pos = (Vector3)ExtParam;
                            AE_EffectWorldPositon.Play(pos, ShowTab.resID, ShowExt_ee.LifeTime(ShowTab), ShowExt_ee.Scale(ShowTab), ShowExt_ee.Rotation(ShowTab));
							CountControl(ShowExt_ee.LifeTime(ShowTab));
						}
                    }
                    break;
                case ShowType.ST_EffectParabola://抛物线
                    {
						AE_EffectParabola.Play(DPself, ShowExt_ee.BonePositon(ShowTab), ShowTab.resID, ShowExt_ee.Rotation(ShowTab), ShowExt_ee.LifeTime(ShowTab), ShowExt_ee.Length(ShowTab), ShowTab.ext);
						CountControl(ShowExt_ee.LifeTime(ShowTab));
					}
                    break;
                // Unlike ST_EffectParabola, this call passes Bone_Hit as a second bone and no
                // rotation or length.
                case ShowType.ST_EffectParabolaTarget://抛物线
                    {
                        AE_EffectParabola.Play(DPself, ShowExt_ee.BonePositon(ShowTab), GameUtility.enBone.Bone_Hit, ShowTab.resID, ShowExt_ee.LifeTime(ShowTab), ShowTab.ext);
						CountControl(ShowExt_ee.LifeTime(ShowTab));
					}
                    break;

                // A nonzero subtype is passed on as the CanBreak flag.
                case ShowType.ST_BreakSkill://是否允许打断
                    {
                        if (null != DPself)
                        {
                            AE_BreakSkill.Play(DPself, 0 != ShowTab.subtype);
                        }
                    }
                    break;
                case ShowType.ST_Blink2Target://闪现到目标身侧
                    {
                        if (null != DPself)
                        {
                            AE_Blink2Target.Play(DPself);
                        }
                    }
                    break;
            }
        }
    }

    public class AE_BreakSkill : ShowBase
    {
        //断技能
        public static void Play(DummyPlayer DPself, bool CanBreak)
        {
        }
    }

    public class AE_CameraShake : ShowBase
    {
        public static void Play(string path, float LifeTime)
        {
            CamaraShakeHelper.GetMe().Play(path, LifeTime);
        }
    }

    /// <summary>
    /// Same call as AE_CameraShake; the main-player restriction for this type is applied in Create,
    /// not here.
    /// </summary>
    public class AE_CameraShakeSelf : ShowBase
    {
        public static void Play(string path, float LifeTime)
        {
            CamaraShakeHelper.GetMe().Play(path, LifeTime);
        }
    }
	
	/// <summary>
	/// Lazily created single instance that drives shakes by playing animation clips on the main
	/// camera's Animation component.
	/// </summary>
	public class CamaraShakeHelper
    {
        private static CamaraShakeHelper s_Me;

        public static CamaraShakeHelper GetMe()
        {
            if (s_Me == null)
            {
                s_Me = new CamaraShakeHelper();
            }

            return s_Me;
        }

        /// <summary>
        /// Returns without doing anything when there is no main camera, no Animation component, or
        /// a clip already playing, so a shake that starts during another is dropped rather than
        /// queued. A LifeTime of zero or less sets no reset timer and leaves the clip to run out on
        /// its own.
        /// </summary>
        public void Play(string path, float LifeTime)
        {
            Camera Target = Camera.main;
            if (null == Target)
            {
                return;
            }

            if (null == Target.animation)
            {
                return;
            }

            if (Target.animation.isPlaying)
            {
                return;
            }

            Target.animation.Play(path);

            if (LifeTime > 0)
            {
                // OnTimeTick later stops the clip and restores the camera's local pose.
                GameTimer.GetMe().AddTimer(OnTimeTick, LifeTime, 1);
            }
        }

        /// <summary>
        /// Stops any clip still playing and resets the camera's local position, scale and rotation
        /// to zero, one and identity, which are treated as its rest pose under its parent.
        /// </summary>
        public void OnTimeTick()
        {
            Camera Target = Camera.main;
            if (null == Target)
            {
                return;
            }

            if (Target.animation.isPlaying)
            {
                Target.animation.Stop();
            }

            Target.transform.localPosition = Vector3.zero;
            Target.transform.localScale = Vector3.one;
            Target.transform.localRotation = Quaternion.identity;
        }
    }

    //上色
    public class Show_MaterialEffect : ShowBase
    {
        /// <summary>
        /// Lazily created single instance; the constructor is private, so GetMe is the only way to
        /// obtain one.
        /// </summary>
        public static Show_MaterialEffect GetMe()
        {
            if (s_Me == null)
            {
                s_Me = new Show_MaterialEffect();
            }

            return s_Me;
        }
        private Show_MaterialEffect() { }
        private static Show_MaterialEffect s_Me = null;

        public void Play(DummyPlayer DPself, int ShowTblId)
        {
            Play(DPself, Config.GetShow(ShowTblId));
        }

        /// <summary>
        /// Ignores a null player or row and otherwise hands only the row's id to the player, which
        /// applies the material effect itself.
        /// </summary>
        public void Play(DummyPlayer dummyPlayer, Show ShowTbl)
        {
            if (dummyPlayer == null || ShowTbl == null) return;
            dummyPlayer.SetMaterialEffect(ShowTbl.id);
        }
    }

    //自己位置静态特效
    public class AE_EffectSelf : ShowBase
    {
        /// <summary>
        /// Binds the effect to the caster's own GameObject at the given bone through Effect_Bind;
        /// requires a non-null DPself.
        /// </summary>
        public static void Play(DummyPlayer DPself, GameUtility.enBone bone, int EffectResID, float LifeTime, Vector3 Pos, Vector3 Scale, Vector3 Rotate, object ExtParam)
        {
            Effect_Bind.Play(DPself.gameObject, bone, EffectResID, LifeTime, Pos, Scale, Rotate, ExtParam);
        }
    }

    //自己位置静态停留特效
    public class AE_EffectSelfStay : ShowBase
    {
        /// <summary>
        /// The bone lookup only decides whether to play or log: Bone_Hit falls back to the root
        /// transform so hit effects still play on models lacking that bone, but Effect_Stay
        /// receives the bone enum, not the transform found here.
        /// </summary>
        public static void Play(DummyPlayer DPself, GameUtility.enBone bone, int EffectResID, float Lifetime, Vector3 Pos, Vector3 Scale, Vector3 Rotate, object ExtParam)
        {
            Transform MyBoneTr = Utility.FindBone(DPself.transform, bone);
            if ((null == MyBoneTr) && (bone == GameUtility.enBone.Bone_Hit))
            {
                MyBoneTr = DPself.transform;
            }

            if (null != MyBoneTr)
            {
                Effect_Stay.Play(DPself, bone, EffectResID, Lifetime, Pos, Scale, Rotate, ExtParam);
            }
            else
            {
                Debug.LogError(string.Format("特效挂点未找到 目标:{0} 挂点{1}", DPself.transform.name, GameUtility.GetBoneName(bone)));
            }
        }
    }

    //目标 静态绑点特效
    public class AE_EffectTarget : ShowBase
    {
        /// <summary>
        /// Binds to the caster's current target; with no target the call does nothing.
        /// </summary>
        public static void Play(DummyPlayer DPself, GameUtility.enBone bone, int EffectResID, float LifeTime, Vector3 Pos, Vector3 Scale, Vector3 Rotate, object ExtParam)
        {
            SpritePlayer Target = DPself.TargetObj;
            if (null != Target)
            {
                Effect_Bind.Play(Target.gameObject, bone, EffectResID, LifeTime, Pos, Scale, Rotate, ExtParam);
            }
        }
    }

    //目标 静态绑点停留特效
    public class AE_EffectTargetStay : ShowBase
    {
        /// <summary>
        /// Plays the stay effect on the target's dummyPlayer; with no target it returns silently.
        /// </summary>
        public static void Play(DummyPlayer DPself, GameUtility.enBone bone, int EffectResID, float LifeTime, Vector3 Pos, Vector3 Scale, Vector3 Rotate, bool bForce, object ExtParam)
        {
            SpritePlayer Target = DPself.TargetObj;
            if (null == Target)
            {
                return;
            }

            DummyPlayer DP = Target.dummyPlayer;

            Effect_Stay.Play(DP, bone, EffectResID, LifeTime, Pos, Scale, Rotate, ExtParam);
        }
    }

    //世界坐标停留特效
    public class AE_EffectWorldPositon : ShowBase
    {
        /// <summary>
        /// Loads asynchronously under the GameManager transform, then places the instance at the
        /// world point with the given scale and Euler rotation. A LifeTime of zero or less leaves
        /// the effect alive with no timed destroy.
        /// </summary>
        public static void Play(Vector3 WorldPos, int EffectResID, float LifeTime, Vector3 Scale, Vector3 rotate)
        {
            ResourceManager.Instance.CreateGameObjectAsync(EffectResID, delegate(int tblId, UnityEngine.Object obj, object param)
            {
                if (null != obj)
                {
                    GameObject goEffect = obj as GameObject;
                    goEffect.transform.position = WorldPos;
                    goEffect.transform.localScale = Scale;
                    goEffect.transform.rotation = Quaternion.Euler(rotate);
                    if (LifeTime > 0f)
                    {
                        GameObject.Destroy(goEffect, LifeTime);
                    }

                    // Moves the effect and its children onto the effect layer.
                    NGUITools.SetLayer(goEffect, LayerMask.NameToLayer(GameDefines.LayerEffect));
                }


            },
            null,
            SingletonObject<GameManager>.Instance.transform);
        }
    }

    //锁定到目标身上的 追踪特效
    public class AE_EffectTracking : ShowBase
    {
        /// <summary>
        /// Without a live target the effect falls back to a straight bullet from the same bone with
        /// no extra rotation; otherwise it loads the effect and attaches Effect_Tracking to home in
        /// on the target's Bone_Hit. A missing caster bone is logged and nothing plays.
        /// </summary>
        public static void Play(DummyPlayer DPself, GameUtility.enBone bone, Vector3 PosOffset, int EffectResID, float holdTime, float LifeTime, float Speed, int[] ExtID)
        {
            Transform MyBoneTr = Utility.FindBone(DPself.transform, bone);
            if (null != MyBoneTr)
            {
                SpritePlayer ObjTar = DPself.TargetObj;

                if ((null == ObjTar) || (null == ObjTar.dummyPlayer))
                {
                    // Example: a Speed of 18 gives a lifetime of 9 / 18 = 0.5 seconds; a Speed of
                    // 0 or below keeps the row's LifeTime.
                    float FinalLifeTime = LifeTime;
                    if (Speed > 0)
                    {
                        FinalLifeTime = 9 / Speed;//LiftTime根据距离和飞行速度瞬动
                    }
                    AE_EffectBullet.Play(DPself, bone, EffectResID, PosOffset, Vector3.zero, holdTime, FinalLifeTime, Speed, ExtID);
                }
                else
                {
                    ResourceManager.Instance.CreateGameObjectAsync(EffectResID, delegate(int tblId, UnityEngine.Object obj, object param)
                    {
                        if (null != obj)
                        {
                            // The load is asynchronous, so caster, target and bone are checked
                            // again when it completes; if any has gone, the loaded object is
                            // destroyed instead of being left in the scene.
                            if ((null != DPself) &&
																	(null != DPself.TargetObj) &&
																	(null != MyBoneTr) &&
																	(null != ObjTar) && (null != ObjTar.dummyPlayer))
                            {
                                GameObject goEffect = obj as GameObject;
                                // Rotation is copied first so that forward and up on the next line
                                // follow the caster's facing; the offset uses only z and y, and
                                // PosOffset.x is ignored.
                                goEffect.transform.rotation = DPself.transform.rotation;
                                goEffect.transform.position = MyBoneTr.transform.position + goEffect.transform.forward * (PosOffset.z) + goEffect.transform.up * (PosOffset.y);
                                NGUITools.SetLayer(goEffect, LayerMask.NameToLayer(GameDefines.LayerEffect));
                                // Reparented from the caster to the effect root so it no longer
                                // follows the caster once launched.
                                goEffect.transform.parent = Utility.GetEffectRoot();
                                // Scheduled for destruction LifeTime seconds after the load
                                // completes.
                                GameObject.Destroy(goEffect, LifeTime);
                                DummyPlayer DPtarget = ObjTar.dummyPlayer;
                                Transform TargBoneTr = Utility.FindBone(DPtarget.transform, GameUtility.enBone.Bone_Hit);
                                if (null != TargBoneTr)
                                {
                                    Effect_Tracking scEffect = goEffect.AddComponent<Effect_Tracking>();
                                    if (null != scEffect)
                                    {
                                        scEffect.stayTime = holdTime;
                                        scEffect.Init(DPself, goEffect.transform, TargBoneTr, Speed, ExtID);
                                    }
                                }
                                else
                                {
                                    Debug.LogError(string.Format("特效挂点未找到 目标:{0} 挂点{1}", DPtarget.transform.name, GameUtility.GetBoneName(GameUtility.enBone.Bone_Hit)));
                                }
                            }
                            else 
                            {
                                GameObject.Destroy(obj);
                            }
                        }

                    },
                            null,
                            DPself.transform);
                }
            }
            else
            {
                Debug.LogError(string.Format("特效挂点未找到 目标:{0} 挂点{1}", DPself.transform.name, GameUtility.GetBoneName(bone)));
            }
        }
    }

    //自己骨骼位置发射的 子弹特效
    public class AE_EffectBullet : ShowBase
    {
        /// <summary>
        /// Loads asynchronously under the caster, then moves the instance to the effect root and
        /// attaches Effect_Bullet to launch it. A missing bone is logged and nothing plays.
        /// </summary>
        public static void Play(DummyPlayer DPself, GameUtility.enBone bone, int EffectResID, Vector3 PosOffset, Vector3 Rotate, float holdTime, float LifeTime, float Speed, int[] Ext)
        {
            Transform MyBoneTr = Utility.FindBone(DPself.transform, bone);
            if (null != MyBoneTr)
            {
                ResourceManager.Instance.CreateGameObjectAsync(EffectResID, delegate(int tblId, UnityEngine.Object obj, object param)
                {
                    if (null != obj)
                    {
                        if (null != MyBoneTr)
                        {
                            GameObject goEffect = obj as GameObject;
                            NGUITools.SetLayer(goEffect, LayerMask.NameToLayer(GameDefines.LayerEffect));
                            goEffect.transform.parent = Utility.GetEffectRoot();
                            // Lifetime covers the hold plus the flight: a holdTime of 0.5 and a
                            // LifeTime of 2 destroy the object after 2.5 seconds.
                            GameObject.Destroy(goEffect, LifeTime + holdTime);
                            Effect_Bullet scEffectBullet = goEffect.AddComponent<Effect_Bullet>();
                            if (null != scEffectBullet)
                            {
                                goEffect.transform.rotation = DPself.transform.rotation;
                                // Position is set from the caster's facing before the extra Rotate
                                // is applied, so Rotate changes the launch direction but not the
                                // spawn point.
                                goEffect.transform.position = MyBoneTr.transform.position + goEffect.transform.forward * (PosOffset.z) + goEffect.transform.up * (PosOffset.y);
                                if (Rotate != Vector3.zero)
                                {
                                    goEffect.transform.Rotate(Rotate, Space.Self);
                                }
                                scEffectBullet.stayTime = holdTime;
                                Vector3 dir = goEffect.transform.forward;
                                // Instances whose name contains either listed name fly along their
                                // forward axis and log a message; every other bullet is launched
                                // along the reversed forward axis.
                                bool bFlying = goEffect.name.Contains("Phoenix_skill03_process_by_01") || goEffect.name.Contains("bixie_skill01_process_by_01");
                                if (bFlying)
                                {
									Debug.LogError("反向飞行");
                                }
                                else
                                {
                                    dir *= -1;
                                }
                                scEffectBullet.Init(DPself, goEffect.transform.position, dir, Speed, LifeTime, Ext);
                            }
                        }
                        else
                        {
                            GameObject.Destroy(obj);
                        }
                    }
                },
                        null,
                        DPself.transform);
            }
            else
            {
                Debug.LogError(string.Format("特效挂点未找到 目标:{0} 挂点{1}", DPself.transform.name, GameUtility.GetBoneName(bone)));
            }
        }
    }
}
