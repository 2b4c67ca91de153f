/// <summary>
/// Orders markers so occluded on-screen ones come first, then off-screen ones, then unoccluded
/// on-screen ones. Same-state pairs compare by distance, except that an off-screen marker under 6
/// units is pushed after other off-screen markers.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class DistSort : System.Collections.Generic.IComparer<DirectRenderer>
{
	public int Compare(DirectRenderer x, DirectRenderer y)
	{
		float distX = x.GetDistance();
		float distY = y.GetDistance();
		if (x.InCamera())
		{
			if (y.InCamera() && x.IsBehindCollision() == y.IsBehindCollision())
			{
				// Both on screen with equal occlusion, so nearer sorts first.
				return distX.CompareTo(distY);
			}
			if (x.IsBehindCollision())
			{
				return -1;
			}
			return 1;
		}
		if (y.InCamera())
		{
			if (y.IsBehindCollision())
			{
				return 1;
			}
			return -1;
		}
		if (distX < 6f)
		{
			return 1;
		}
		if (distY < 6f)
		{
			return -1;
		}
		if (distX > distY)
		{
			return 1;
		}
		if (distX < distY)
		{
			return -1;
		}
		return 0;
	}
}
