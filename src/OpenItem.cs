/// <summary>
/// A grid cell (x, y) with score f, compared by f alone so sorting puts the lowest f first; equal f
/// compares as 0.
/// </summary>
public struct OpenItem : System.IComparable<OpenItem>
{
	public int x, y, f;

	public OpenItem(int _x = 0, int _y = 0, int _f = 0)
	{
		x = _x;
		y = _y;
		f = _f;
	}

	public int CompareTo(OpenItem other)
	{
		if (this.f < other.f)
		{
			return -1;
		}

		if (this.f > other.f)
		{
			return 1;
		}

		return 0;
	}	
}
