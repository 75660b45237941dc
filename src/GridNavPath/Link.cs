/*
 * Stores an immutable link from a point (px, py) to a target Space and measures how far a query
 * point is from that point.
 */
namespace GridNavPath{
public class Link
{
	private readonly Space target;
	private readonly float px;
	private readonly float py;
	
	public Link(float px, float py, Space target)
	{
		this.px = px;
		this.py = py;
		this.target = target;
	}
	
	/// <summary>
	/// Returns the squared distance, so comparisons need no square root. A link at (1,2) queried at
	/// (4,6) gives 9+16=25.
	/// </summary>
	public float distance2(float tx, float ty)
	{
		float dx = tx - px;
		float dy = ty - py;
		return dx*dx + dy*dy;
	}
	
	public float getX()
	{
		return this.px;
	}
	
	public float getY()
	{
		return this.py;
	}
	
	public Space getTarget()
	{
		return this.target;
	}
}		
	
}
