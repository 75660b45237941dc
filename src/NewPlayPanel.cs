/*
 * Lists the NewPlay entries whose level exactly equals the player's, lays them out in one centered
 * row and plays a two-stage effect before closing. Closing is asynchronous. OnCloseClick creates a
 * holder object and requests the first effect. OnEffect1Load then hides the content and tweens the
 * effect parent toward a MainPanel target. StartAnimation swaps in the second effect and unloads
 * the panel about one second after the first effect loads. Both load callbacks parent their effect
 * under the shared holder curShowingEffectObj, and a loaded effect is destroyed if no holder
 * exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;


using SHJXCORE;



public class NewPlayPanel : PanelBase
{
	const string prefapPath					= "UI/Main/Miji/NewPlayItem";
    const string effectParentPath           = "EffectParent";
    const string contentPath                = "Content";
	const string closeBtnPath				= "Content/CloseBtn";

	const string gridPath					= "Content/ScrollView/Grid";
	const string gridBgPath					= "Content/Bg/GridBg";



    GameObject  prefabItem;

    Transform grid;
    Transform   contentRoot;

    UISprite    gridSprite;

    GameObject  effectParent;
    GameObject  curShowingEffectObj;

    List<NewPlayItem>       itemList		                = new List<NewPlayItem>();


	#region 界面元素接口
    float minGridWidth = 446f;
    float deltaGridWidth = 150f;
	#endregion


    public override void Init()
    {
        try
        {
			base.Init();

			UIButton closeBtn                               = this.AddSubObject<UIButton>(closeBtnPath);
			UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseClick;

			grid                                            = this.AddSubObject<Transform>(gridPath);
			gridSprite                                      = this.AddSubObject<UISprite>(gridBgPath);

			contentRoot                                     = this.AddSubObject<Transform>(contentPath);

            effectParent                                    = this.AddSubObject<Transform>(effectParentPath).gameObject;



            prefabItem                                      = Resources.Load(prefapPath) as GameObject;



			// Items are added last because AddItem needs the grid, gridSprite and the prefab
			// cached above.
			AddItem();
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.StackTrace);
        }
        catch (Exception ex)
        {
            LogManager.Log(ex.StackTrace);
        }
    }


	public void CloseMe()
	{
		UnLoad(Panels.NewPlayPanel);
	}

    void OnCloseClick(GameObject go)
    {

		// 消失动画
		curShowingEffectObj          = new GameObject("showingEffect");
		curShowingEffectObj.transform.parent    = effectParent.transform;
		curShowingEffectObj.transform.localPosition = Vector3.zero;
		curShowingEffectObj.transform.localScale = Vector3.one;
		
		// The first effect loads asynchronously under this panel's transform and is moved into the
		// holder when it arrives.
		SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212, OnEffect1Load, null, this.transform);

		return;

    }



	private void OnEffect1Load(int tblId, UnityEngine.Object obj, object param)
	{
		if (null != obj)
		{
			
			if(null != curShowingEffectObj)
			{
				GameObject effObj	= obj as GameObject;
				effObj.transform.parent	= curShowingEffectObj.transform;
				effObj.transform.localPosition	= Vector3.zero;
				effObj.transform.localScale		= Vector3.one;
				
				NGUITools.SetLayer(curShowingEffectObj, UnityEngine.LayerMask.NameToLayer( GameDefines.LayerEffect ) );
				
				// The content is hidden so only the effect stays visible while it flies.
				NGUITools.SetActive(contentRoot.gameObject, false);


				// The effect parent moves to the target over 0.5 s, matching the first wait in
				// StartAnimation.
				iTween.MoveTo( effectParent.gameObject,iTween.Hash( "position", GetTargetTransform().position,
	                                                               			"easetype", iTween.EaseType.easeInQuad,
	                                                                        "time", 0.5f));;
				
				StartCoroutine(StartAnimation());
			}
			else
			{
				UnityEngine.GameObject.Destroy(obj);
			}
		}
	}

	private IEnumerator StartAnimation()
	{
		yield return new WaitForSeconds(0.5f);

		if(null != curShowingEffectObj)
		{
			// Only the holder's children are removed, so the second effect can reuse the holder.
			Utility.DeleteObjsChildrenImmediate(curShowingEffectObj.transform);
		}

		// The second effect loads with no parent, and OnEffect2Load moves it into the holder.
		SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1399, OnEffect2Load, null, null);

		yield return new WaitForSeconds(0.5f);


		// Unloading follows the second wait, so the whole close takes about one second after the
		// first effect arrives.
		CloseMe();
	}

	// 取得飞行目标
	private	Transform GetTargetTransform()
	{
		int aitemTyp				= 0;
		int bitemTyp				= 0;
		for( int i = 0; i < itemList.Count; i++)
		{
			if( itemList[i].newPlayTbl.flyTarget == 1)
			{
				aitemTyp ++;
			}
			else if( itemList[i].newPlayTbl.flyTarget == 2)
			{
				bitemTyp ++;
			}
		}

		// MainPanel supplies the transform that the effect flies to.
		MainPanel panel				= UIControl.GetPanel( "MainPanel") as MainPanel;
		Transform target			= null;

		// A 类型
		if( aitemTyp > 0)
		{
			if( bitemTyp > 0)
			{
				target				= panel.getFuncEffectTarget().transform;
			}else{
				target				= panel.GetHeadIcon().transform;
			}
		}else{
			target					= panel.getFuncEffectTarget().transform;
		}

		return panel.getFuncEffectTarget().transform;
	}


	private void OnEffect2Load(int tblId, UnityEngine.Object obj, object param)
	{
		if (null != obj)
		{
			if(null != curShowingEffectObj)
			{
				GameObject effObj	= obj as GameObject;
				effObj.transform.parent	= curShowingEffectObj.transform;
				effObj.transform.localPosition	= Vector3.zero;
				effObj.transform.localScale		= Vector3.one;
				
				NGUITools.SetLayer(curShowingEffectObj, UnityEngine.LayerMask.NameToLayer( GameDefines.LayerEffect ) );

			}
			else
			{
				UnityEngine.GameObject.Destroy(obj);
			}
		}
	}

	public static bool HaveNewPlay()
	{
        int level                 = PersonControl.Instance.level;

		foreach ( KeyValuePair<int, NewPlay> kvp in NewPlay.m_dicValues) {

			NewPlay tbl		= kvp.Value;

		    // Only an exact level match counts. Being above an entry's level does not.
		    if (tbl.level == level)
		    {
		       return true;
		    }
		}

		return false;
	}

    void AddItem()
    {
        int level                 = PersonControl.Instance.level;

		foreach ( KeyValuePair<int, NewPlay> kvp in NewPlay.m_dicValues) {

			NewPlay tbl		= kvp.Value;
						
            if (tbl.level == level)
            {
                GameObject go   = NGUITools.AddChild(grid.gameObject, prefabItem);
				NewPlayItem item		= go.GetComponent<NewPlayItem>();
                item.Init(tbl);
                item.newPlayPanel       = this;

					itemList.Add(item);
            }
        }

		// 排列
		
		int   aColCount			= itemList.Count;
		// The width starts at 446 and grows 135 per item beyond three. Four items give 581, and
		// fewer than four stay at 446.
		gridSprite.width		= Mathf.Max( 446, 446 + (aColCount - 3)* 135);
		// Even counts are centered on a half step, so four items get x = -67.5, 67.5, 202.5 and
		// 337.5. Zero items skip the loop.
		if( aColCount % 2 == 0)
		{
			float	startx	= ( aColCount - 1)* 0.5f;
			for(int i = 0; i < aColCount; ++i)
			{
				float	x	= 135f + ( i - startx)* 135f;
				itemList[i].transform.localPosition	= new Vector3( x, 0, 0);
			}
			
		}else{
			// Odd counts use integer division, so three items get x = 0, 135 and 270, and a single
			// item gets 135.
			int	startx	= aColCount / 2;
			for(int i = 0; i < aColCount; ++i)
			{
				float	x	= ( i - startx + 1) * 135;
				itemList[i].transform.localPosition	= new Vector3( x, 0, 0);
			}
		}

    }
}
