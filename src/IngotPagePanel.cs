/*
 * Fills one page of six shop slots. Awake collects the IngotShopCell components on children named
 * "1" to "6". InitPanel walks the sorted keys from this page's offset, resolves each key to a
 * YuanbaoShop, initialises the next free slot and records it in IngotShopManager's shared cell
 * registry keyed by shop id. Slots left unused are hidden.
 */
using UnityEngine;
using SHJXCORE;
using System.Collections.Generic;

public class IngotPagePanel : MonoBehaviour
{
    private int pageNum;

    private IngotShopCell[] shopCellList;

    public IngotPagePanel()
    {

    }

    void Awake()
    {
        try
        {
            // Slot i comes from the child named by its one-based index.
            shopCellList = new IngotShopCell[6];
            for (int i = 1; i <= 6; i++)
            {
                shopCellList[i - 1] = transform.FindChild(i + string.Empty).GetComponent<IngotShopCell>();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotPagePanel,Awake Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    public void InitPanel(int pageNum, IngotShopDef.IngotShopType currentIngotShopType, List<YuanbaoShop> shopList, List<int> sortList)
    {
        try
        {
            int i = 1;
            // Page 0 is named "100" and page 3 is named "103".
            this.gameObject.name = (pageNum + 100).ToString();
            for (int sortCount = 0; sortCount < sortList.Count; sortCount++)
            {
                if (i > 6)
                {
                    break;
                }

                // Entries before pageNum * 6 belong to earlier pages, so page 2 starts at index
                // 12.
                if (sortCount >= pageNum * 6)
                {
                    YuanbaoShop Shop = GetShopCell(shopList, sortList[sortCount], currentIngotShopType);
                    // Skipped keys use no slot, so a page reads past its six entries until it
                    // fills or the list ends; the registry check below stops a shop already placed
                    // on another page from being placed again.
                    if (null == Shop)
                    {
                        continue;
                    }

                    if (IngotShopManager.Instance.shopCellList.ContainsKey(Shop.id))
                    {
                        continue;
                    }

                    shopCellList[i - 1].InitShopCell(Shop, pageNum);
                    IngotShopManager.Instance.shopCellList.Add(Shop.id, shopCellList[i - 1]);
                    i++;
                }
            }

            // Hides the slots from the first unfilled one to six; InitShopCell shows a slot again
            // when it is reused.
            if (i <= 6)
            {
                for (int j = i; j <= 6; j++)
                {
                    NGUITools.SetActive(shopCellList[j - 1].gameObject, false);
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotPagePanel,InitPanel Error:" + e.StackTrace, LogType.DebugLog);
        }
    }

    /// <summary>
    /// Returns the first shop whose orderIndex matches the key, or null; only when
    /// MainPanel.isgmOpen is set and the type is RECOMMEND_SHOP does it match on recommend instead.
    /// </summary>
    private YuanbaoShop GetShopCell(List<YuanbaoShop> shopList, int sortIndex, IngotShopDef.IngotShopType currentIngotShopType)
    {
         if (!MainPanel.isgmOpen)
         {
             for (int i = 0; i < shopList.Count; i++)
             {
                 if (shopList[i].orderIndex == sortIndex)
                 {
                     return shopList[i];
                 }
             }
         }
         else
         {
             if (currentIngotShopType == IngotShopDef.IngotShopType.RECOMMEND_SHOP)
             {
                 for (int i = 0; i < shopList.Count; i++)
                 {
                     if (shopList[i].recommend == sortIndex)
                     {
                         return shopList[i];
                     }
                 }
             }
             else
             {
                 for (int i = 0; i < shopList.Count; i++)
                 {
                     if (shopList[i].orderIndex == sortIndex)
                     {
                         return shopList[i];
                     }
                 }
             }
         }

        return null;
    }
}
