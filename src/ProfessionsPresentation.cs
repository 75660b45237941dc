/*
 * Builds and drives the 3D character models shown on the role select and role create screens, one
 * per profession and sex. Awake places the root transform and builds every model once, hidden, in
 * four parallel grids indexed [profession, sex], with profession index 0 left empty. The select
 * path (SetSelectRoleProfession) swaps which model is visible and dresses it in a role's weapon,
 * clothes or fashion, wing and fabao. The create path (SetCreateRoleProfession) plays an exit of
 * the old model and an entry of the new one, chained through GameTimer callbacks that read the
 * shared curProfession/curSex and lastProfession/lastSex fields. Fabao models load asynchronously
 * and follow a bone of their owner.
 */
using UnityEngine;
using System.Collections;
using System;
using SHJXCORE;
using com.game.utils;
using com.game;

//创建角色界面_职业模型表现
public class ProfessionsPresentation : MonoBehaviour
{
	//当前职业 上一个职业
	private Transform roleRootTrans;
	private static ProfessionsPresentation _Instance = null;
	/// <summary>
	/// Set in Awake to the most recent instance, so it is null until one has awoken.
	/// </summary>
	public static ProfessionsPresentation Instance
	{
		get { return _Instance; }
	}

	//武器角色
	private GameObject[,] mSelectRoleProfessions = new GameObject[GameDefines.MaxProfessionNum, GameDefines.MaxSexNum];
	/// <summary>
	/// Fabao objects for the select screen, filled by the async load in SetPlayerModel and
	/// destroyed on Reset or when the slot is refilled.
	/// </summary>
	private GameObject[,] mSelectFabaoObj = new GameObject[GameDefines.MaxProfessionNum, GameDefines.MaxSexNum];
	/// <summary>
	/// Create-screen models; each carries an OnTrailEvent component used by PlayAnimEx.
	/// </summary>
	private GameObject[,] mCreateRoleProfessions = new GameObject[GameDefines.MaxProfessionNum, GameDefines.MaxSexNum];
	/// <summary>
	/// Fabao objects for the create screen, filled by SetFabao and cleared by ResetFaBao, Reset and
	/// FinishOutScreenAnim.
	/// </summary>
	private GameObject[,] mCreateFabaoObj = new GameObject[GameDefines.MaxProfessionNum, GameDefines.MaxSexNum];
	/// <summary>
	/// Holds the same transform as the matching create model's root, so activating it in
	/// PlayIntoScreenAnim acts on the model object itself.
	/// </summary>
	private Transform[,] mCreateRoleJiaXiaDian = new Transform[GameDefines.MaxProfessionNum, GameDefines.MaxSexNum];

	/// <summary>
	/// lastProfession/lastSex are copied from the current pair on every Set call;
	/// FinishOutScreenAnim uses them to find the model that is leaving.
	/// </summary>
	public GameDefines.ProfessionType lastProfession = GameDefines.ProfessionType.Default;
	public GameDefines.ProfessionType curProfession = GameDefines.ProfessionType.Default;
	public GameDefines.SexType lastSex = GameDefines.SexType.Begin;
	public GameDefines.SexType curSex = GameDefines.SexType.Begin;
	public float professionScale = 1.2f;		//职业比例大小
	/// <summary>
	/// Indexed by profession id and passed to the select panel's spin setup; index 0 pairs with the
	/// unused profession slot.
	/// </summary>
	private float[] showAnimTime = { 0, 2.4f, 2.6f, 2.3f, 4.8f, };

	Vector3 selRota = new Vector3(0, 180, 0);		//选择界面旋转角度
	Vector3 createRota = new Vector3(90, 180, 0);	//创建界面旋转角度

	/// <summary>
	/// Default fabao ids for the create screen, read by PlayIntoScreenAnim; row 0 is all zero, so
	/// SetFabao attaches nothing for it.
	/// </summary>
	int[,] fabaoResID = new int[GameDefines.MaxProfessionNum, GameDefines.MaxSexNum]{
		{ 0, 0 }, { 10800, 10500 }, { 11000, 10600 }, { 10700, 10400 }, { 10900, 10200 },
	};																		//选职 战士  牧师   刺客   弓箭   
	private GameObject bg;											//创角背景图
	public float maxbl=1.1f;										//背景最大值
	private GameObject InPlayerObj;									//创角传送门id
	public static int CurCareerId;
	
	private Transform fazhen;										//转职法阵

	void Awake()
	{
		_Instance = this; 
		
		// Fixed placement of the shared root; every model is parented here at local origin, so
		// moving this moves all of them.
		transform.localPosition = new Vector3(509.63f, 44.69f, -430.2f);
		transform.localEulerAngles = selRota;
		transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);

		roleRootTrans = transform;
		// The create model for (1, 0) is built before the loops, and
		// CreateAllCreateRoleProfessions skips that pair so it is not built twice.
		createAllCreateRoleProfessions(1, 0);
		CreateAllSelectRoleProfessions();
		CreateAllCreateRoleProfessions();
	}

	//初始化选择界面模型
	private void CreateAllSelectRoleProfessions()
	{
		// Starts at 1 because profession 0 has no model; its slots stay null and the Reset and
		// ResetFaBao loops also skip it.
		for(int i = 1;i < GameDefines.MaxProfessionNum;++i)
		{
			for(int j = 0;j < GameDefines.MaxSexNum;++j)
			{
				createAllSelectRoleProfessions(i,j);
			}
		}
	}

	//载选择界面模型
	private void createAllSelectRoleProfessions(int i, int j)
	{
		// Built hidden with the default weapon and cloth, so a later SetPlayerModel only has to
		// swap parts instead of building the model.
		mSelectRoleProfessions[i, j] = ResUtil.CreateUIModel(i, j, GameDefines.LayerModel, true, false);
		mSelectRoleProfessions[i, j].transform.parent = roleRootTrans;
		mSelectRoleProfessions[i, j].transform.localPosition = Vector3.zero;
		mSelectRoleProfessions[i, j].transform.localEulerAngles = Vector3.zero;
		mSelectRoleProfessions[i, j].transform.localScale = Vector3.one * professionScale;

		mSelectRoleProfessions[i, j].SetActive(false);

		int defaultData = GameDefines.DefaultWeaponItemIDArr[i, j];
		Utility.EquipWeapon(i, j, defaultData, mSelectRoleProfessions[i, j].transform);

		Utility.ChangeMaterial(GameDefines.DefaultClothResIDArr[i, j], mSelectRoleProfessions[i, j].transform, ResUtil.MeshType.Role_Mesh);
	}

	//change背景图
	void Update()
	{
		// Looks for the "BG" object once per frame until it exists, then rescales it every frame
		// to track the screen's aspect ratio.
		if (bg == null)
			bg = GameObject.Find("BG");
		else
		{
			float bochang = (float)Screen.width / Screen.height;
			float jixian = (float)4 / 3;

			// X scale is 8 times the larger of maxbl and the aspect ratio relative to 4:3, e.g.
			// 1920x1080: (1.778/1.333)=1.333, max with 1.1 gives 1.333, so X is about 10.67; a 4:3
			// screen gives ratio 1, so maxbl wins and X is 8.8.
			float ButtonBl = 8 * Mathf.Max(maxbl, bochang / jixian);
			bg.transform.localScale = new Vector3(ButtonBl, 158f, 4);
		}
	}

	//创建角色界面
	private void CreateAllCreateRoleProfessions()
	{
		for (int i = 1; i < GameDefines.MaxProfessionNum; ++i)
		{
			for (int j = 0; j < GameDefines.MaxSexNum; ++j)
			{
				if (i == 1 && j == 0)
					continue;
				
				createAllCreateRoleProfessions(i, j);
			}
		}
	}
	//加载创建界面模型
	private void createAllCreateRoleProfessions(int i, int j)
	{
		mCreateRoleProfessions[i, j] = ResUtil.CreateUIModel(i, j, GameDefines.LayerModel, true, true);
		mCreateRoleProfessions[i, j].transform.parent = roleRootTrans;
		mCreateRoleProfessions[i, j].transform.localPosition = Vector3.zero;
		mCreateRoleProfessions[i, j].transform.localEulerAngles = Vector3.zero;
		mCreateRoleProfessions[i, j].transform.localScale = Vector3.one * professionScale;

		mCreateRoleProfessions[i, j].SetActive(false);

		// OnTrailEvent is added here because PlayAnimEx calls GetComponent<OnTrailEvent>() on this
		// object without a null check.
		mCreateRoleProfessions[i, j].AddComponentEx<OnTrailEvent>();

		mCreateRoleJiaXiaDian[i, j] = mCreateRoleProfessions[i, j].transform;
	}

	//角色重置
	public void Reset()
	{
		for (int i = 1; i < GameDefines.MaxProfessionNum; ++i)
		{
			for (int j = 0; j < GameDefines.MaxSexNum; ++j)
			{
				if (null != mSelectRoleProfessions[i, j])
				{
					mSelectRoleProfessions[i, j].SetActive(false);
				}
				if (null != mSelectFabaoObj[i, j])
				{
					GameObject.DestroyImmediate(mSelectFabaoObj[i, j]);
				}

				if (null != mCreateRoleProfessions[i, j])
				{
					mCreateRoleProfessions[i, j].SetActive(false);
				}
				if (null != mCreateFabaoObj[i, j])
				{
					GameObject.DestroyImmediate(mCreateFabaoObj[i, j]);
				}				
			}
		}

		curProfession = GameDefines.ProfessionType.Default;
		curSex = GameDefines.SexType.Begin;
	}

	//设选择角色界面模型
	public void SetSelectRoleProfession(int professionId, int sexId, int weaponId, int clothId, int fabaoId, int wingId, int weaponStarLevel, int fashionId)
	{	
		Transform cur = mSelectRoleProfessions[professionId, sexId].transform;

		lastProfession = curProfession;
		lastSex = curSex;		

		// Visibility and outfit only change when the requested pair differs from the current one;
		// the idle animation in PlayAnim plays on every call.
		if (curProfession != (GameDefines.ProfessionType)professionId || curSex != (GameDefines.SexType)sexId)
		{
			cur.localRotation = Quaternion.identity;

			NGUITools.SetActive(mSelectRoleProfessions[professionId, sexId], true);

			if (curProfession != GameDefines.ProfessionType.Default)
			{
				// The current pair is still the old one at this point, so this hides the
				// previously shown model before the fields are updated below.
				NGUITools.SetActive(mSelectRoleProfessions[(int)curProfession, (int)curSex], false);
			}
			// Outfit is applied after the model is made active, which the fabao callback relies on
			// since it only attaches when the model is activeSelf.
			SetPlayerModel(professionId, sexId, weaponId, clothId, fabaoId, wingId, weaponStarLevel, fashionId);
			
			curProfession = (GameDefines.ProfessionType)professionId;
			curSex = (GameDefines.SexType)sexId;	

			SelectRolePanel selectRolePanel = UIControl.GetPanel("SelectRolePanel") as SelectRolePanel;
			if(null != selectRolePanel)
			{
				//选择角色界面,摇摆 
				selectRolePanel.SetSpinInMouseTarget(cur,showAnimTime[professionId]);
			}		
		}
		PlayAnim();
	}

	//设置角色模型
	private void SetPlayerModel(int professionId, int sexId, int weaponId, int clothId, int fabaoId, int wingId, int weaponStarLevel, int fashionId)
	{
		int playerResID = 0;				

		Transform playerTrans = mSelectRoleProfessions[professionId, sexId].transform;

		// A positive weaponId equips that weapon with its star level; otherwise the per-profession
		// default weapon goes back on.
		if (weaponId > 0)
		{
			Utility.EquipWeapon(professionId, sexId, weaponId, playerTrans, false, weaponStarLevel);
		}
		else
		{
			int defaultData = GameDefines.DefaultWeaponItemIDArr[professionId, sexId];
			Utility.EquipWeapon(professionId, sexId, defaultData, playerTrans);
		}

		// Cloth is used only when no fashion is given; a positive fashionId takes the next branch
		// instead. With neither, the default mesh and material are restored.
		if (clothId > 0 && fashionId <= 0)
		{
			Equip clothEquip = ItemHelper.GetConfigEquip(clothId);
			if (null != clothEquip)
			{
				int[] resIdArr = DConfig.GetIntArray2(clothEquip.resid);
				int[] meshResIdArr = DConfig.GetIntArray2(clothEquip.meshResId);

				// Mode 0 takes only the material id by sex from resid and keeps the default mesh;
				// mode 1 also takes the mesh by sex from meshResId. A zero in either array falls
				// back to the default, e.g. resIdArr[sexId]=0 uses DefaultClothResIDArr for that
				// pair.
				if (clothEquip.clothesResourceMode == 0)
				{
                    playerResID = resIdArr[sexId];
					
					if (playerResID == 0)
                    {
                        playerResID = GameDefines.DefaultClothResIDArr[professionId, sexId];
                    }

                    Utility.ChangeMeshAndMat(playerResID, GameDefines.DefaultMeshResIDArr[professionId, sexId], playerTrans, ResUtil.MeshType.Role_Mesh);
				}
				else if (clothEquip.clothesResourceMode == 1)
				{
					playerResID = resIdArr[sexId];
					int meshResId = meshResIdArr[sexId];

					if (playerResID == 0)
                    {
                        playerResID = GameDefines.DefaultClothResIDArr[professionId, sexId];
                    }
                    if (meshResId == 0)
                    {
                        meshResId = GameDefines.DefaultMeshResIDArr[professionId, sexId];
                    }

                    Utility.ChangeMeshAndMat(playerResID, meshResId, playerTrans, ResUtil.MeshType.Role_Mesh);
                }
			}
		}
		else if (fashionId > 0)
		{
            // 改成时装
			FashionManager.Instance.ChangeToFashion(professionId, sexId, fashionId, playerTrans);
		}
		else
		{
			Utility.ChangeMeshAndMat(GameDefines.DefaultClothResIDArr[professionId, sexId], GameDefines.DefaultMeshResIDArr[professionId, sexId], playerTrans, ResUtil.MeshType.Role_Mesh);
		}		
		

        // Without a wing every child under the wing bone is deleted, so a wing left from an
        // earlier role does not stay on this model.
        if (wingId > 0)
        {
            WingManager.EquipWing(mSelectRoleProfessions[professionId, sexId], wingId, LayerMask.NameToLayer(GameDefines.LayerModel));
        }
        else
        {
            Transform node = Utility.FindBone(mSelectRoleProfessions[professionId, sexId].transform, GameUtility.enBone.Bone_Wing);
            if (null != node)
            {
                Utility.DeleteObjsChildrenImmediate(node);
            }
        }
				
		// The old fabao is removed before the new load starts, so a role with no fabao shows none.
		if(null != mSelectFabaoObj[professionId, sexId])
		{
			GameObject.Destroy(mSelectFabaoObj[professionId, sexId]);
		}

		if (fabaoId > 0)
		{
			FabaoBase fabaoBase = Config.GetFabaoBase(fabaoId);
			if (null != fabaoBase)
			{
				//法宝根节点
				ResourceManager.Instance.CreateGameObjectAsync(fabaoBase.modelId, (int tblId, UnityEngine.Object obj, System.Object param) =>
				{
					if (null != obj)
					{
						//定位法宝的位置,跟随头部
						Transform fabaoNode = Utility.FindBone(playerTrans, GameUtility.enBone.Bone_Head);

						// Another load for the same slot may have finished in the meantime;
						// destroying it keeps at most one fabao per slot.
						if (null != mSelectFabaoObj[professionId, sexId])
						{
							GameObject.DestroyImmediate(mSelectFabaoObj[professionId, sexId]);
						}

						mSelectFabaoObj[professionId, sexId] = obj as GameObject;
						// If the head bone is missing or the model was hidden before the load
						// finished, the loaded object is deleted instead of attached.
						if (null != fabaoNode && playerTrans.gameObject.activeSelf)
						{
							//设置特效
							Utility.InitFabaoEffect(fabaoBase.id, mSelectFabaoObj[professionId, sexId], LayerMask.NameToLayer(GameDefines.LayerModel), null);

							FollowTargetInWorld follow = mSelectFabaoObj[professionId, sexId].AddComponentEx<FollowTargetInWorld>();
							follow.target = fabaoNode;
							follow.offset = new Vector3(0.44f, 0, 0);
							// Placed at the target position at once so the follower starts in
							// place instead of flying in from the origin.
							mSelectFabaoObj[professionId, sexId].transform.position = fabaoNode.position + follow.offset;
							follow.strength = 4;

							mSelectFabaoObj[professionId, sexId].transform.localScale = Vector3.one;
						}
						else
						{
							SpriteManager.DeleteGameObject(mSelectFabaoObj[professionId, sexId]);
						}
					}
				}, null, playerTrans);
			}
		}
	}

	//播放 巡场 动画
	private void PlayAnim()
	{
		// Expects the current pair to have a model; the first child carries the DummyPlayer whose
		// Show flag starts the idle show.
		GameObject playerSelectRoleProfessions = mSelectRoleProfessions[(int)curProfession, (int)curSex];

		if (playerSelectRoleProfessions.transform.childCount > 0)
		{
			GameObject playeGo = playerSelectRoleProfessions.transform.GetChild(0).gameObject;
			DummyPlayer dummyPlayer = playeGo.GetComponent<DummyPlayer>();

			if (null != dummyPlayer)
			{
				dummyPlayer.Show = true;
			}
		}
	}


	//创建角色界面模型
	private bool first = false;
	/// <summary>
	/// Shows the create-screen model for the requested pair. When switching away from a shown model
	/// with bHasOldRole set, the old model plays its exit and the entry follows on a timer;
	/// otherwise the entry plays at once.
	/// </summary>
	public void SetCreateRoleProfession(int professionId, int sexId, int weaponId, int clothId, int fabaoId, int wingId, bool bHasOldRole)
	{
		if (!first)
		{
			first = true;
		}
		

		// Captured before curProfession changes, so it refers to the model being replaced.
		GameObject curObj = mCreateRoleProfessions[(int)curProfession, (int)curSex];
		InPlayerObj = mCreateRoleProfessions[professionId, sexId];
		
		lastProfession = curProfession;
		lastSex = curSex;		

		if (curProfession != (GameDefines.ProfessionType)professionId || curSex != (GameDefines.SexType)sexId)
		{
			if (curProfession != GameDefines.ProfessionType.Default)
			{
				if (bHasOldRole)
				{
					TweenPosition tp = curObj.GetComponent<TweenPosition>();

					PlayOutScreenAnim((int)curProfession, (int)curSex, tp);						
				}
				else
				{
					PlayIntoScreenAnim(professionId, sexId);					
				}
			}
			else
			{
				PlayIntoScreenAnim(professionId, sexId);
			}

			// Must be set before the timers queued by PlayOutScreenAnim fire, because
			// FinishPlayOutOfAnim enters whatever pair is current at that moment.
			curProfession = (GameDefines.ProfessionType)professionId;
			curSex = (GameDefines.SexType)sexId;
		}
		PlayAnimEx();

		CreateRolePanel createRolePanel = UIControl.GetPanel("CreateRolePanel") as CreateRolePanel;
		if (null != createRolePanel)
		{
			//创建角色界面,摇摆
			createRolePanel.SetSpinInMouseTarget(mCreateRoleProfessions[(int)curProfession, (int)curSex].transform,0);
		}

		// For this one model, a fixed child path (child 0, then 16, then 0) is shown and hidden
		// again by the destroy coroutine after 4 seconds; stopping first restarts that 4-second
		// wait on a repeated click.
		if (InPlayerObj.name == "model_4_1")
		{
			fazhen = null;
			fazhen = InPlayerObj.transform.GetChild(0).GetChild(16).GetChild(0);
			if (fazhen == null)
			{
				Debug.LogError("null");
				return;
			}
			fazhen.gameObject.SetActive(true);
			StopCoroutine("destroy");
			StartCoroutine("destroy");
		}
	}
	IEnumerator destroy()
	{
		yield return new WaitForSeconds(4);
		fazhen.gameObject.SetActive(false);
	}
	//加法宝
	private void SetFabao(int professionId, int sexId, int fabaoId)
	{
		if (null != mCreateFabaoObj[professionId, sexId])
		{
			GameObject.Destroy(mCreateFabaoObj[professionId, sexId]);
		}

		if (fabaoId > 0)
		{
			FabaoBase fabaoBase = Config.GetFabaoBase(fabaoId);
			if (null != fabaoBase)
			{
				ResourceManager.Instance.CreateGameObjectAsync(fabaoBase.modelId, (int tblId, UnityEngine.Object obj, System.Object param) =>
				{
					if (null != obj)
					{
						//定位法宝的位置,跟随右肩
						Transform fabaoNode = Utility.FindBone(mCreateRoleProfessions[professionId, sexId].transform, "Bip001 R Clavicle");

						if (null != mCreateFabaoObj[professionId, sexId])
						{
							GameObject.DestroyImmediate(mCreateFabaoObj[professionId, sexId]);
						}

						mCreateFabaoObj[professionId, sexId] = obj as GameObject;
						if (null != fabaoNode && mCreateRoleProfessions[professionId, sexId].gameObject.activeSelf)
						{
							//设置特效
							Utility.InitFabaoEffect(fabaoBase.id, mCreateFabaoObj[professionId, sexId], LayerMask.NameToLayer(GameDefines.LayerModel), null);

							FollowTargetInWorld follow = mCreateFabaoObj[professionId, sexId].AddComponentEx<FollowTargetInWorld>();
							follow.target = fabaoNode;
							follow.offset = new Vector3(0.44f, 0.5f, 0f);
							// Starts from a fixed world point rather than the bone, so with
							// strength 4 the fabao visibly moves to the shoulder.
							mCreateFabaoObj[professionId, sexId].transform.position = new Vector3(-8f, 2.5f, -7f);
							follow.strength = 4;

							mCreateFabaoObj[professionId, sexId].transform.localScale = Vector3.one;
						}
						else
						{
							SpriteManager.DeleteGameObject(mCreateFabaoObj[professionId, sexId]);
						}
					}
				}, null, mCreateRoleProfessions[professionId, sexId].transform);
			}
		}
	}

	//重置法宝
	private void ResetFaBao()
	{
		for (int i = 1; i < GameDefines.MaxProfessionNum; ++i)
		{
			for (int j = 0; j < GameDefines.MaxSexNum; ++j)
			{
				if (null != mCreateFabaoObj[i, j])
				{
					GameObject.DestroyImmediate(mCreateFabaoObj[i, j]);
				}
			}
		}
	}

	/// <summary>
	/// Starts the idle show and the trail effect on the current create model; it runs right after a
	/// selection and again when the entry finishes.
	/// </summary>
	private void PlayAnimEx()
	{
		GameObject curObj = mCreateRoleProfessions[(int)curProfession, (int)curSex];
		if (null != curObj && curObj.transform.childCount > 0)
		{
			GameObject playeGo = curObj.transform.GetChild(0).gameObject;
			DummyPlayer dummyPlayer = playeGo.GetComponent<DummyPlayer>();
			dummyPlayer.Show = true;

			//显示巡场特效
			curObj.GetComponent<OnTrailEvent>().StartTrail(0);
		}
	}

	//创建角色模型--动画事件
	public void PlayOutScreenAnim(int profession, int sexId, TweenPosition tp)
	{
		if (null != tp)
		{
			GameTimer.GetMe().AddTimer(FinishOutScreenAnim, 0.2f);

			//播放结束动画
			GameTimer.GetMe().AddTimer(FinishPlayOutOfAnim, 0.01f);
			PlayOutOfAnim(profession, sexId);
		}
	}

	/// <summary>
	/// Works on lastProfession/lastSex, the pair that was leaving; it hides that model, drops its
	/// fabao and puts it back at local origin for its next entry.
	/// </summary>
	private void FinishOutScreenAnim()
	{
        //删除法宝
		if (null != mCreateFabaoObj[(int)lastProfession, (int)lastSex])
		{
			GameObject.DestroyImmediate(mCreateFabaoObj[(int)lastProfession, (int)lastSex]);
		}

		mCreateRoleProfessions[(int)lastProfession, (int)lastSex].SetActive(false);

		TweenPosition tp = mCreateRoleProfessions[(int)lastProfession, (int)lastSex].GetComponent<TweenPosition>();
		EventDelegate.Remove(tp.onFinished, FinishOutScreenAnim);
		

		mCreateRoleProfessions[(int)lastProfession, (int)lastSex].transform.localPosition = Vector3.zero;

		GameTimer.GetMe().DelTimer(FinishOutScreenAnim);
	}


	//创建角色界面模型
	public void PlayIntoScreenAnim(int professionId, int sexId)
	{
		mCreateRoleProfessions[professionId, sexId].SetActive(true);

		mCreateRoleJiaXiaDian[professionId, sexId].gameObject.SetActive(true);

		ResetFaBao();
		SetFabao(professionId, sexId, fabaoResID[professionId, sexId]);

		TweenPosition tp = mCreateRoleProfessions[professionId, sexId].GetComponent<TweenPosition>();
		if (null != tp)
		{
			GameTimer.GetMe().AddTimer(FinishIntoScreenAnim, 1.3f);
			PlayIntoAnim(professionId, sexId);
		}
	}

	/// <summary>
	/// Runs once per entry: removes its own timer, lets the create panel run its UI tween, clears
	/// Come on the current model and restarts the idle show.
	/// </summary>
	private void FinishIntoScreenAnim()
	{
		GameTimer.GetMe().DelTimer(FinishIntoScreenAnim);
		CreateRolePanel panel = UIControl.GetPanel("CreateRolePanel") as CreateRolePanel;
		if (null != panel)
		{
			panel.UITweenPosToAnim();
		}
		FinishPlayIntoAnim();	
		
		// 播放角色进场后动作		
		PlayAnimEx();
	}

	//播放 进入结束 动画
	private void PlayIntoAnim(int professionId, int sexId)
	{
		if (null != mCreateRoleProfessions[professionId, sexId].transform && mCreateRoleProfessions[professionId, sexId].transform.childCount > 0)
		{
			GameObject playeGo = mCreateRoleProfessions[professionId, sexId].transform.GetChild(0).gameObject;
			if (null != playeGo)
			{
				DummyPlayer dummyPlayer = playeGo.GetComponent<DummyPlayer>();
				if (null != dummyPlayer)
				{
					dummyPlayer.Come = true;
				}
			}
		}
	}


	//播放 退出 动画
	private void PlayOutOfAnim(int professionId, int sexId)
	{
		if (null != mCreateRoleProfessions[professionId, sexId].transform && mCreateRoleProfessions[professionId, sexId].transform.childCount > 0)
		{
			GameObject playeGo = mCreateRoleProfessions[professionId, sexId].transform.GetChild(0).gameObject;
			if (null != playeGo)
			{
				DummyPlayer dummyPlayer = playeGo.GetComponent<DummyPlayer>();
				if (null != dummyPlayer)
				{
					dummyPlayer.Go = true;
				}
			}
		}

		AudioManager.Instance.StopSound();
	}

	//进入动画 结束
	private void FinishPlayIntoAnim()
	{
		if (null != mCreateRoleProfessions[(int)curProfession, (int)curSex].transform && mCreateRoleProfessions[(int)curProfession, (int)curSex].transform.childCount > 0)
		{
			GameObject playeGo = mCreateRoleProfessions[(int)curProfession, (int)curSex].transform.GetChild(0).gameObject;
			if (null != playeGo)
			{
				DummyPlayer dummyPlayer = playeGo.GetComponent<DummyPlayer>();
				if (null != dummyPlayer)
				{
					dummyPlayer.Come = false;
				}
			}
		}
	}
	
	//巡场动画 结束
	private void FinishPlayOutOfAnim()
	{
		GameTimer.GetMe().DelTimer(FinishPlayOutOfAnim);
		PlayIntoScreenAnim((int)curProfession, (int)curSex);
	}
}
