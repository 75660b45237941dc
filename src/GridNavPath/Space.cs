using System.Collections.Generic;

namespace GridNavPath{
/// <summary>
/// A walkable rectangle of the ground (x, y = world x, z) with the links through which it opens
/// onto its neighbours.
/// </summary>
public class Space
{
	private readonly float x;
	private readonly float y;
	private readonly float width;
	private readonly float height;
	private readonly List<Link> links = new List<Link>();

	public Space(float x, float y, float width, float height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}

	public void addLink(Link link)
	{
		links.Add(link);
	}

	public List<Link> getLinks()
	{
		return links;
	}

	public bool contains(float px, float py)
	{
		return px >= x && px < x + width && py >= y && py < y + height;
	}

	public float getCenterX()
	{
		return x + width * 0.5f;
	}

	public float getCenterY()
	{
		return y + height * 0.5f;
	}
}
}
