using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Map blocks the server adds at run time (GCAddCellMesh, GCAddCellBrickDefine via MapFunction).
/// Each block is a GameObject at its position and direction with one child per cell: nRows by
/// nLines cells, row after row in the lists; a cell's brick is its floorList entry (nDefaultCell
/// where that is 0 or missing), raised by its heightList entry (centimetres). itemList bricks stand
/// on the cells that item_posList names. Bricks are laid out by the sizes the brick defines give
/// (centimetres); a cell whose brick is not defined is left out. A block sent again replaces the
/// old one. Blocks belong to the scene they were made in.
/// </summary>
public class DynamicMap
{
    public static readonly DynamicMap Inst = new DynamicMap();

    private class BrickDefine
    {
        public string texture;
        public Vector3 size;
        public Color color;
    }

    private Dictionary<int, BrickDefine> mBricks = new Dictionary<int, BrickDefine>();
    private Dictionary<long, GameObject> mItems = new Dictionary<long, GameObject>();

    private DynamicMap()
    {
    }

    public void Init()
    {
        mBricks.Clear();
        mItems.Clear();
    }

    public void AddCellBrickDefine(int id, string texture, uint width, uint height, uint length, Color color)
    {
        BrickDefine brick = new BrickDefine();
        brick.texture = texture;
        brick.size = new Vector3(width * 0.01f, height * 0.01f, length * 0.01f);
        brick.color = color;
        mBricks[id] = brick;
    }

    public void CreateDynamicItem(CellParam param)
    {
        GameObject old;
        if (mItems.TryGetValue(param.oid, out old) && old != null)
        {
            Object.Destroy(old);
        }

        GameObject root = new GameObject("DynamicItem_" + param.oid);
        root.transform.position = param.vPos;
        root.transform.rotation = Quaternion.Euler(param.vDir);
        mItems[param.oid] = root;

        for (int r = 0; r < param.nRows; r++)
        {
            for (int l = 0; l < param.nLines; l++)
            {
                int cell = r * param.nLines + l;
                int brickId = GetAt(param.floorList, cell);
                AddBrick(root, "cell_" + r + "_" + l, brickId != 0 ? brickId : param.nDefaultCell, param, cell, 0f);
            }
        }

        if (param.itemList != null && param.item_posList != null)
        {
            for (int i = 0; i < param.itemList.Count && i < param.item_posList.Count; i++)
            {
                int cell = param.item_posList[i];
                BrickDefine floor;
                mBricks.TryGetValue(GetAt(param.floorList, cell) != 0 ? GetAt(param.floorList, cell) : param.nDefaultCell, out floor);
                AddBrick(root, "item_" + i, param.itemList[i], param, cell, floor != null ? floor.size.y : 0f);
            }
        }
    }

    private void AddBrick(GameObject root, string name, int brickId, CellParam param, int cell, float raise)
    {
        BrickDefine brick;
        if (!mBricks.TryGetValue(brickId, out brick) || param.nLines <= 0)
        {
            return;
        }

        GameObject go = new GameObject(name);
        go.transform.parent = root.transform;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = brick.size;
        go.transform.localPosition = new Vector3(cell % param.nLines * brick.size.x,
            GetAt(param.heightList, cell) * 0.01f + raise,
            cell / param.nLines * brick.size.z);
    }

    private static int GetAt(IList<int> list, int index)
    {
        return list != null && index >= 0 && index < list.Count ? list[index] : 0;
    }
}
