using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One server-made block of map cells (GCAddCellMesh), read by DynamicMap.CreateDynamicItem.
/// </summary>
public class CellParam
{
    public long oid;
    public int nScale;
    public Vector3 vPos;
    public Vector3 vDir;
    public int nRows;
    public int nLines;
    public int nDefaultCell;
    public IList<int> heightList;
    public IList<int> floorList;
    public IList<int> itemList;
    public IList<int> item_posList;
}
