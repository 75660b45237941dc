using System.Collections;
using SHJXCORE;

/// <summary>
/// A route between two scenes; minRoadList holds the shortest path.
/// </summary>
public class MinPathNode
{
	//current scene id
	public int srcSceneId;
	//destination scene id
	public int desSceneId;
	//minest road to destination scene id
	public IList minRoadList;
}
