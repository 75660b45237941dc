/*
 * Shows the fabao entries from DataManager.FabaoShowList in a paged grid of eight slots, with an
 * attribute area that holds a name label, a level label and a 3D model the mouse can rotate, and
 * lets the player ask the server to make a selected entry the displayed one. Init finds every
 * child widget once and wires the buttons. OnEnable then publishes the static Instance and, if
 * Init succeeded, reloads the player's fabao config and redraws page 0. Every page change clears
 * the selected and shown items before the slots are refilled. The set button only sends a
 * CGFabaoShow request after the player confirms, and changes no panel state itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class FabaoShowPanel : PanelBase
{
	/// <summary>
	/// Number of item slots per page. Init expects exactly this many children named Show1 onward,
	/// and the page math in InitPanelInfo and OnPageChaned divides by it.
	/// </summary>
	private const int COUNT_PER_PAGE = 8;


	#region 路径定义
	private const string pageLabelPath = "PageButtons/PageLabel"; //页数label
	private const string showItemsPath = "ShowPart/Items/Show"; //单个展示法宝路径
	private const string setShowBtnPath = "AttrPart/SetShowBtn"; //设置展示法宝按钮
	private const string leftPageBtnPath = "PageButtons/Left"; //左翻页按钮
	private const string rightPageBtnPath = "PageButtons/Right"; //右翻页按钮

	private const string attrFabaoNamePath = "AttrPart/FabaoNameLabel"; //属性法宝名称label
	private const string attrFabaoLevelLabelPath = "AttrPart/FabaoNameLabel/LevelLabel"; //属性法宝等级label
	private const string attrModelSpinMousePath = "AttrPart/ModelSpinMouse/"; //法宝模型旋转节点
	private const string attrModelParentPath = "AttrPart/ModelSpinMouse/ModelParent"; //法宝模型
	#endregion

	#region 实例
	/// <summary>
	/// Assigned in OnEnable and cleared in OnDisable, so it is non-null only while the panel is
	/// enabled.
	/// </summary>
	public static FabaoShowPanel Instance;
	#endregion

	/// <summary>
	/// Config row of the player's current fabao, reloaded on every enable. RefreshShowBtnStatus
	/// compares the selected entry's level against it.
	/// </summary>
	private FabaoBase mFabaoBaseInfo;

	List<FabaoShowItem> showItemList = new List<FabaoShowItem>();
	FabaoShowItem curSelectedItem; //当前选中项
	FabaoShowItem curShowItem; //当前展示项
	/// <summary>
	/// Becomes true only if every lookup in Init finished without a UnityException. OnEnable skips
	/// the refresh while it is false.
	/// </summary>
	bool bInited = false;
	GameObject fabaoModelObj; //法宝模型
	int currentPage = 0; //当前页
	int MaxPage = 0; //最大页数

	UILabel pageLabel; //页数label
	UIImageButton setShowBtn; //设置法宝按钮
	UIButton leftPageBtn; //左翻页按钮
	UIButton rightPageBtn; //右翻页按钮
	UILabel attrFabaoNameLabel; //属性法宝名称
	UILabel attrFabaoLevelLabel; //属性法宝等级
	SpinWithMouse modelSpinMouse; //法宝模型旋转节点
	Transform modelParent; //法宝模型

	public override void Init()
	{
		try
		{
			base.Init ();

			pageLabel=AddSubObject<UILabel>(pageLabelPath);
			setShowBtn=AddSubObject<UIImageButton>(setShowBtnPath);
			UIEventListener.Get(setShowBtn.gameObject).onClick+=OnSetShowBtnClick;

			// Slot paths are built by appending 1 to 8, so the third slot is
			// "ShowPart/Items/Show3". It lands at list index 2, which is size-1.
			for(int size=1; size<=COUNT_PER_PAGE; size++)
			{
				FabaoShowItem item=AddSubObject<FabaoShowItem>(showItemsPath+size);
				item.Init();
				showItemList.Add (item);
			}
			leftPageBtn=AddSubObject<UIButton>(leftPageBtnPath);
			UIEventListener.Get(leftPageBtn.gameObject).onClick+=OnLeftPageBtnClick;
			rightPageBtn=AddSubObject<UIButton>(rightPageBtnPath);
			UIEventListener.Get(rightPageBtn.gameObject).onClick+=OnRightPageBtnClick;

			attrFabaoNameLabel=AddSubObject<UILabel>(attrFabaoNamePath);
			attrFabaoLevelLabel=AddSubObject<UILabel>(attrFabaoLevelLabelPath);
			modelSpinMouse=AddSubObject<SpinWithMouse>(attrModelSpinMousePath);
			modelParent=AddSubObject<Transform>(attrModelParentPath);

			// Set last, so a failure partway through Init leaves the flag false.
			bInited=true;
		}
		catch (UnityException e)
		{
			LogManager.Log (e.ToString(), LogType.Error);
		}
	}
	
	void OnEnable()
	{
		try
		{
			// Instance is published even before Init has run, but the panel data is only built
			// once bInited is true.
			Instance=this;

			if(bInited)
			{
				InitPanelInfo();
			}
		}
		catch (UnityException e)
		{
			LogManager.Log (e.ToString(), LogType.Error);
		}
	}

	void OnDisable()
	{
		Instance=null;
	}

	#region 初始化
	void InitPanelInfo()
	{
		mFabaoBaseInfo=Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);


		// Rounds the entry count up to whole pages: 17 entries give 16/8+1 = 3 pages and 8 entries
		// give 1. With 0 entries, C# integer division truncates -1/8 to 0, so MaxPage is still 1.
		MaxPage=(DataManager.FabaoShowCount-1)/COUNT_PER_PAGE+1;
		OnPageChaned(0);
	}

	void OnPageChaned(int page)
	{
		try
		{
			currentPage=page;
			
			SetPageLabel();
			
			// Clears both references first so that the select and show flags of the previous
			// page's items are turned off before the slots get new data.
			SetCurrentSelectItem(null);
			SetCurrentShowItem(null);
			
			int index=0;
			FabaoBase item=null;
			
			for(int size=1; size<=COUNT_PER_PAGE; size++)
			{
				// Turns a slot into a global list index. For example, page 1, slot 3 gives 1*8+3-1
				// = 10.
				index=currentPage*COUNT_PER_PAGE+size-1;
				
				// Slots past the entry count are hidden, and the rest get their entry. The second
				// argument of SetItemInfo is true only for the first slot on the page.
				NGUITools.SetActive(showItemList[size-1].gameObject, index<DataManager.FabaoShowCount);
				if(index<DataManager.FabaoShowList.Count)
				{
					item=DataManager.FabaoShowList[index];
					showItemList[size-1].SetItemInfo(item, size==1);
				}
			}
			
			// The edge buttons are disabled at the first and last page. For example, with MaxPage
			// 3 and currentPage 2, the right button is off. The click handlers depend on this to
			// stay in range.
			leftPageBtn.isEnabled=currentPage>0;
			rightPageBtn.isEnabled=currentPage<MaxPage-1;
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
	}
	void SetPageLabel()
	{
		// Displays a 1-based page number, so page 0 of 3 reads "1/3".
		pageLabel.text=currentPage+1+"/"+MaxPage;
	}
	#endregion

	#region 相关设置

	public void SetCurrentSelectItem(FabaoShowItem item)
	{
		// Only clears the previous item's select flag, then recomputes the set button. Passing
		// null simply removes the selection.
		try
		{
			if(curSelectedItem!=null)
			{
				curSelectedItem.SetSelectFlag(false);
			}
			
			curSelectedItem=item;
			RefreshShowBtnStatus();
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
	}

	//设置当前展示项
	public void SetCurrentShowItem(FabaoShowItem item)
	{
		// Only clears the previous item's show flag before it stores the new one. Setting the new
		// item's flag is up to the caller.
		try
		{
			if(curShowItem!=null)
			{
				curShowItem.SetShowFlag(false);
			}
			
			curShowItem=item;
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
	}
	//设置属性部分
	public void SetAttrPartInfo(FabaoBase fabaoBase)
	{
		attrFabaoNameLabel.text=fabaoBase.fabaoName;
		attrFabaoLevelLabel.text=string.Format(Config.GetDictionary(301419)._CN, fabaoBase.fabaoLevel);

		// Loads the model asynchronously. The callback keeps the object only if the FabaoPanel
		// exists and modelParent is set; in every other case the loaded object is deleted. The
		// previous model is destroyed immediately before the new one is parented, so at most one
		// model hangs under modelParent.
		SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(fabaoBase.modelId, delegate(int tblId,UnityEngine.Object obj,System.Object param){
			if(null!=obj)
			{	
				FabaoPanel fabaoPanel=UIControl.GetPanel<FabaoPanel>(Panels.FabaoPanel);
				if(null!=fabaoPanel)
				{
					if(fabaoModelObj != null)
					{
						SpriteManager.DeleteGameObjectImmediate(fabaoModelObj);
						fabaoModelObj=null;
					}

					fabaoModelObj=obj as GameObject;
					if(null!=modelParent)
					{
						Transform tr=fabaoModelObj.transform;
						UIUtility.AddUIChild(modelParent, fabaoModelObj);
						// The model is moved to the effect layer, and the same layer is passed to
						// InitFabaoEffect so its effects render together with it.
						Utility.SetLayer(tr, LayerMask.NameToLayer(GameDefines.LayerEffect));

						Utility.InitFabaoEffect(fabaoBase.id, fabaoModelObj, LayerMask.NameToLayer(GameDefines.LayerEffect));

						// Points the drag-rotation at the new model, so mouse spinning acts on
						// whatever was loaded last.
						modelSpinMouse.target=tr;
					}
					else
					{
						SpriteManager.DeleteGameObject(fabaoModelObj);
					}
				}
				else
				{
					SpriteManager.DeleteGameObject(obj as GameObject);
				}
			}
		},null,transform);
	}

	#endregion

	#region 刷新
	//刷新设置展示按钮状态
	public void RefreshShowBtnStatus()
	{
		try
		{
			if(curSelectedItem!=null)
			{
				// Enabled only when the selected entry's level is at most the current fabao's
				// level and the entry is not already the shown one. For example, current level 5
				// and a selected entry of level 6 leaves it disabled. With no selection, the
				// button keeps its previous state.
				setShowBtn.isEnabled=curSelectedItem.GetItemFabaoBase().fabaoLevel<=mFabaoBaseInfo.fabaoLevel //等级足够
					&& curSelectedItem.GetItemFabaoBase().id!=PersonControl.Instance.FabaoInfo.ShowId; //且不是展示法宝
			}
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
	}

	///当有法宝改变时刷新当前法宝选项按钮状态
	public void RefreshCurrentShowItem(int fabaoBaseID)
	{
		// Forwards the id to all eight slots, including the hidden ones.
		for(int size=1; size<=COUNT_PER_PAGE; size++)
		{
			showItemList[size-1].RefreshCurrentShowItem (fabaoBaseID);
		}
	}
	#endregion

	#region 按钮

	//确定切换展示法宝按钮
	void OnSetShowBtnClick(GameObject button)
	{
		if(curSelectedItem!=null)
		{
			FabaoBase fabaoBase=curSelectedItem.GetItemFabaoBase();

			string messageInfo=Config.GetDictionary(301409)._CN;
			// The dictionary text holds literal backslash-n sequences, which are turned into real
			// newlines before the fabao name is put in with string.Format.
			messageInfo=messageInfo.Replace("\\n", "\n");
			string message=string.Format(messageInfo, fabaoBase.fabaoName);

			// The request is sent only from the OK callback of the confirmation tip.
			TipsManager.SetTips(TipsSystemType.ChatTips, "提示", message, ConfirmTipsType.Cancel_Ok_Button, ()=>{
				selnero.message.CGFabaoShow ms=new selnero.message.CGFabaoShow();
				ms.FabaoId=fabaoBase.id;
				
				NetManager.Instance.SendToGameServer(ms);
			});
		}
	}
	
	void OnLeftPageBtnClick(GameObject button)
	{
		// No bounds check is done here. The range is kept because OnPageChaned disables the left
		// button on page 0.
		OnPageChaned(currentPage-1);
	}

	void OnRightPageBtnClick(GameObject button)
	{
		// Likewise relies on the right button being disabled on the last page.
		OnPageChaned(currentPage+1);
	}

	#endregion
}
