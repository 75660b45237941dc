/*
 * Builds a per-cell bag expansion cost table from the "bag_expand" constant, and sums that table
 * to price opening cells. The eagerly created Inst runs LoadConfig once, when the class is first
 * used.
 */
using UnityEngine;
using SqlConfig;

public class BagCostTool 
{
	/// <summary>
	/// Table length; cell indexes must stay below 500.
	/// </summary>
	static int m_nMaxBagNum = 500;
	public static readonly BagCostTool Inst = new BagCostTool();

    private int[] m_arrCost = new int[m_nMaxBagNum];
	
    private BagCostTool() 
	{
        LoadConfig();
	}

    private void LoadConfig()
	{
        // If the constant is missing, an error is logged and every table entry keeps the default
        // 0.
        Constant c = Config.GetConstant("bag_expand");

        if (c == null)
        {
            Debugger.AddLog(E_LOG_TYPE.LogError, "获取bag_expand 配置错误。");
            return;
        }

        int[] arrCostConfig = c.constant7;
        

        // Cells open by default cost nothing.
        for(int i = 0; i < BagCellManager.DefaultOpenCellNum; ++i)
        {
            m_arrCost[i] = 0;
        }

        // Each config entry is split evenly, by integer division, across five cells after the
        // defaults. With 30 default cells and constant7 = [100, 250], cells 30–34 cost 20 each and
        // cells 35–39 cost 50 each.
        for (int i = 0; i < arrCostConfig.Length; ++i)
        {
            int nCost = arrCostConfig[i]/5;
            for (int j = 0; j < 5; ++j)
            {
                int nIndex = BagCellManager.DefaultOpenCellNum + i*5 + j;
                m_arrCost[nIndex] = nCost;
            }
        }
	}

    /// <summary>
    /// Returns -1 when nCellId is not beyond the open count. Otherwise it sums the costs from index
    /// bagNum up to nCellId - 1: with bagNum 30 and nCellId 33, it adds cells 30, 31 and 32, which
    /// is 60 in the example above.
    /// </summary>
    public int GetCurrentExpandCost(int nCellId)
	{
        if (PersonControl.Instance.bagNum >= nCellId)
        {
		    Debugger.AddLog(E_LOG_TYPE.LogError,"错误的输入函数。格子已经开启");
            return -1;
        }
		
		int nCost = 0;
		int nCount = nCellId - PersonControl.Instance.bagNum;
			
		int nCurrentExpand = PersonControl.Instance.bagNum;
		for(int i = nCurrentExpand; i < nCurrentExpand + nCount; ++i)
		{
            nCost += m_arrCost[i];
		}
		
		return nCost;
	}
}
