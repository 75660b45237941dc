using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace GridNavPath{
/// <summary>
/// Path search over the ground's spaces: from the space holding the start to the one holding the
/// target, through the spaces' links, shortest by the distance walked between link points. Not
/// ready (IsInitFinish false) until spaces have been added.
/// </summary>
public class PathFinder
{
	private readonly List<Space> spaces = new List<Space>();

	public bool IsInitFinish
	{
		get { return spaces.Count > 0; }
	}

	public void addSpace(Space space)
	{
		spaces.Add(space);
	}

	private Space findSpace(float px, float py)
	{
		for (int i = 0; i < spaces.Count; i++)
		{
			if (spaces[i].contains(px, py))
				return spaces[i];
		}
		return null;
	}

	/// <summary>
	/// The points to walk through (link points, then the target, y taken from start), or null when
	/// start or target lies outside every space or no way joins them.
	/// </summary>
	public ArrayList searchPath(Vector3 start, float tx, float tz)
	{
		Space from = findSpace(start.x, start.z);
		Space to = findSpace(tx, tz);
		if (null == from || null == to)
			return null;

		Dictionary<Space, float> cost = new Dictionary<Space, float>();
		Dictionary<Space, Link> via = new Dictionary<Space, Link>();
		Dictionary<Space, Space> prev = new Dictionary<Space, Space>();
		Dictionary<Space, Vector2> at = new Dictionary<Space, Vector2>();
		List<Space> open = new List<Space>();
		cost[from] = 0f;
		at[from] = new Vector2(start.x, start.z);
		open.Add(from);

		while (open.Count > 0)
		{
			Space cur = open[0];
			for (int i = 1; i < open.Count; i++)
			{
				if (cost[open[i]] < cost[cur])
					cur = open[i];
			}
			open.Remove(cur);
			if (cur == to)
				break;

			Vector2 p = at[cur];
			foreach (Link link in cur.getLinks())
			{
				Space next = link.getTarget();
				float c = cost[cur] + Mathf.Sqrt(link.distance2(p.x, p.y));
				float old;
				if (cost.TryGetValue(next, out old) && old <= c)
					continue;
				cost[next] = c;
				via[next] = link;
				prev[next] = cur;
				at[next] = new Vector2(link.getX(), link.getY());
				if (!open.Contains(next))
					open.Add(next);
			}
		}

		if (!cost.ContainsKey(to))
			return null;

		ArrayList path = new ArrayList();
		path.Add(new Vector3(tx, start.y, tz));
		for (Space s = to; s != from; s = prev[s])
		{
			Link link = via[s];
			path.Insert(0, new Vector3(link.getX(), start.y, link.getY()));
		}
		return path;
	}
}
}
