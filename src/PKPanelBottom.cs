/*
 * Bottom strip shared by PK panels. setInfo swaps in a fresh empty item container under the list,
 * resets the scroll view, and shows the reward box only for a nonzero rewardId. Activation hides
 * the box, and clicking it requests the arena reward through PKManager.
 */
using UnityEngine;
using SHJXCORE;


public class PKPanelBottom : BaseUI<object>
{
    private UIButton rewardBox;
    private UILabel txt_rewardTime;
    private const int cellSpacing = 24;
    public GameObject prefab_item;
    private GameObject list_Container;
    private GameObject list_item;

    private GameObject itemComtainer;

    public PKPanelBottom()
    {
    }

    protected override void onBindComplete()
    {
        base.onBindComplete();
    }

    //设置"好友pk和竞技场通用" 传入rewardId未0隐藏奖励内容
    public void setInfo(int rewardId = 0)
    {
        
        // The previous container is destroyed so repeated calls do not stack containers under the
        // list.
        if (itemComtainer != null)
        {
            GameObject.Destroy(itemComtainer);
        }
        itemComtainer = new GameObject("itemComtainer");
        UITool.AddChild(list_Container, itemComtainer, true);
        list_item.GetComponent<UIScrollView>().ResetPosition();
        if (rewardId == 0)
        {
            rewardBox.gameObject.SetActive(false);
        }
        else
        {
            rewardBox.gameObject.SetActive(true);
        }
    }

    protected override void onData()
    {
        base.onData();
    }

    private void rewardBoxClickHandler(GameObject btn)
    {
        // The request carries PKDataModel.Instance.curArenaId.
        PKManager.Instance.RewardPKBox();
    }


    protected override void onActive()
    {
        base.onActive();
        rewardBox.gameObject.SetActive(false);
    }
    protected override void onSleep()
    {
        base.onSleep();
    }
    protected override void onDispose()
    {
        base.onDispose();
    }
}
