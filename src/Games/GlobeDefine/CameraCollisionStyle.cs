namespace Games.GlobeDefine
{
	/// <summary>
	/// The values follow declaration order, RPG = 0 and TopDown = 1, so reordering changes them.
	/// </summary>
	public enum CameraCollisionStyle
	{
		/// <summary>
		/// 类似于rpg的摄像机碰撞移动方式
		/// </summary>
		RPG,
		
		/// <summary>
		/// 类似于topdown的摄像机碰撞移动方式
		/// </summary>
		TopDown
	}
}
