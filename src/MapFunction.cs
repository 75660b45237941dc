/*
 * Turns map packets from the server into DynamicMap calls. GCAddCellMesh is copied field by field
 * into a CellParam that builds one dynamic item. GCAddCellBrickDefine registers each brick
 * definition it carries, with its colour built from byte channels. Inst is the only instance,
 * since the constructor is private.
 */
using UnityEngine;
using selnero.message;

public class MapFunction {
	public static readonly MapFunction Inst = new MapFunction();

	private MapFunction() {
	}

	public void CreateDynamicItem(Packet packet) {
		GCAddCellMesh gCAddCellMesh = packet.mObject as GCAddCellMesh;
		CellParam cellParam = new CellParam();
		cellParam.oid = gCAddCellMesh.Id;
		cellParam.nScale = gCAddCellMesh.Scale;
		cellParam.vPos = MsgTool.CreateVector3(gCAddCellMesh.Pos.PosX, gCAddCellMesh.Pos.PosY, gCAddCellMesh.Pos.PosZ);
		cellParam.vDir = MsgTool.CreateVector3(gCAddCellMesh.Dir.PosX, gCAddCellMesh.Dir.PosY, gCAddCellMesh.Dir.PosZ);
		cellParam.nRows = gCAddCellMesh.Rows;
		cellParam.nLines = gCAddCellMesh.Line;
		cellParam.nScale = gCAddCellMesh.Scale;
		cellParam.nDefaultCell = gCAddCellMesh.Default_cell;
		// The height, floor, item and item position lists are shared by reference with the
		// message, not copied.
		cellParam.heightList = gCAddCellMesh.heightList;
		cellParam.floorList = gCAddCellMesh.floorList;
		cellParam.itemList = gCAddCellMesh.itemList;
		cellParam.item_posList = gCAddCellMesh.item_posList;
		DynamicMap.Inst.CreateDynamicItem(cellParam);
	}

	public void AddCellBrickDefine(Packet packet) {
		GCAddCellBrickDefine gCAddCellBrickDefine = packet.mObject as GCAddCellBrickDefine;
		for (int i = 0; i < gCAddCellBrickDefine.bricksCount; i++) {
			Msg_CellBrickDefine bricks = gCAddCellBrickDefine.GetBricks(i);
			// Each channel is cast to byte, so the values are expected in 0 to 255.
			Color color = MsgTool.CreateColor((byte)bricks.R, (byte)bricks.G, (byte)bricks.B, (byte)bricks.A);
			DynamicMap.Inst.AddCellBrickDefine(bricks.Id, bricks.Texture, bricks.Width, bricks.Height, bricks.Length, color);
		}
	}
}
