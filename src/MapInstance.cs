/*
 * Wraps the scene's zone mask so game code and Lua can query it. SceneConfig holds the per-cell
 * zone bit flags. MapInstance is a singleton that sends grid path searches to a shared
 * AStarFindPath and region searches to a shared DijFindPathAsync; the static constructor creates
 * both once. CreateZoneInfo must run before the block setters, because they read the m_v_original
 * copy it keeps, and every grid query reads zone bytes through the A* helper. FindWay fills
 * resultPathList, which getPath and getPathLength then read, and the straight-line walks report
 * their last free cell through a shared static scratch point.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class SceneConfig
{
	public enum ShieldLevel
	{
		SHIELD_LEVEL_BEGIN = 1,
		SHIELD_LEVEL_MAX = 10
	}

	public enum SceneObjectType
	{
		OBJECT_TYPE_NONE = -1,
		OBJECT_TYPE_MONSTER,
		OBJECT_TYPE_NPC,
		OBJECT_TYPE_COLLECT,
		OBJECT_TYPE_TRANS
	}

	public class ObjectInfoBase
	{
		public uint id;

		public int type;

		public int pos_x;

		public int pos_y;

		public int width;

		public int height;
	}

	public class TileBase
	{
		public string tile_name;

		public int type;
	}

	public int MINIMAP_RES_LIFE_TIME = 60000;

	/// <summary>
	/// TerrainLoader compares this with the header's fourcc, and a mismatch rejects the file.
	/// </summary>
	public static int WINCLIENT_SCENE_FILE = 1397571920;

	public static int SCENE_FILE_VERSION = 11;

	/// <summary>
	/// Zone flags are bits of one byte per cell and may be combined, so every test masks with
	/// &amp;. FLY and OBSTRUCTION both use 64, so a cell with that bit answers true to both
	/// IsFlyArea and IsObstructionArea.
	/// </summary>
	public static byte ZONE_TYPE_NONE = 0;

	public static byte ZONE_TYPE_BLOCK = 1;

	public static byte ZONE_TYPE_WAY = 2;

	public static byte ZONE_TYPE_SAFE = 4;

	public static byte ZONE_TYPE_SHADOW = 8;

	public static byte ZONE_TYPE_JUMP = 16;

	public static byte ZONE_TYPE_SWIM = 32;

	public static byte ZONE_TYPE_FLY = 64;

	public static byte ZONE_TYPE_OBSTRUCTION = 64;
}
public class PointInfo
{
	public int x;

	public int y;

	public int g;

	public int h;

	public bool block;

	public byte dir;

	private PointInfo m_parent;

	public PointInfo Parent
	{
		get
		{
			return this.m_parent;
		}
		set
		{
			this.m_parent = value;
		}
	}

	public PointInfo(int i, int j)
	{
		this.x = i;
		this.y = j;
	}

	/// <summary>
	/// Clears the search state so the node can be reused. x and y keep their values, and dir is set
	/// to 255, not 0.
	/// </summary>
	public void reset()
	{
		this.block = false;
		this.g = 0;
		this.h = 0;
		this.m_parent = null;
		this.dir = 255;
	}
}
public class MapInstance : Singleton<MapInstance>
{
	private static AStarFindPath m_find_way;

	/// <summary>
	/// No method here assigns it, so it stays true. If it were false, FindWay would skip the search
	/// and the block setters would change nothing.
	/// </summary>
	private bool m_use_zone_info = true;

	/// <summary>
	/// Holds the last FindWay result. FindWay clears it before searching, and getPath copies it
	/// out.
	/// </summary>
	public List<AStarPoint> resultPathList = new List<AStarPoint>();

	private string mOutPutPathName = "findWayPath/outPath_x3d_original.txt";

	private static DijFindPathAsync mDijAsync;

	/// <summary>
	/// Copy of the loaded zone mask, indexed [x][y]. SetBlock and SetGearBlock read it to restore a
	/// cell's loaded block bit when a block is cleared.
	/// </summary>
	public byte[][] m_v_original;

	/// <summary>
	/// Area numbers indexed [x][y]. AllocNewArray must size it before CreateAreaNoInfo can copy
	/// into it.
	/// </summary>
	public byte[][] m_area_no_info;

	private bool mPrintMap;

	/// <summary>
	/// Shared scratch output for HandleStraightLine; IsStraightLine and FindStraightEnd both
	/// overwrite it.
	/// </summary>
	private static Vector2 mFindStraightEndPoint;

	private static Vector3 mUpPoint;

	private static Vector3 mDownPoint;

    /// <summary>
    /// Runs once per type, so every instance uses the same two path helpers.
    /// </summary>
    static MapInstance()
    {
        mDijAsync = new DijFindPathAsync();
        MapInstance.m_find_way = new AStarFindPath();
    }
    public static MapInstance GetInstance()
	{
		return Singleton<MapInstance>.GetInstance();
	}

	[DoNotToLua]
	public void Update()
	{
		MapInstance.mDijAsync.Update();
	}

	public void InitSceneJumps(LuaTable sceneJumps, LuaTable jumpWeights, LuaTable areaList)
	{
		MapInstance.mDijAsync.InitSceneJumps(sceneJumps, jumpWeights, areaList);
	}

	public void FindPathListAsync(Vector2 start, Vector2 end, float range, LuaFunction callback)
	{
		MapInstance.mDijAsync.FindPathListAsync(start, end, range, callback);
	}

	public void SetMaxMapSize(int maxWidth, int maxHeight)
	{
		if (MapInstance.m_find_way != null)
		{
			MapInstance.m_find_way.SetMaxMapSize(maxWidth, maxHeight);
		}
	}

	/// <summary>
	/// Keeps an independent copy of the mask, then hands the caller's arrays to the A* helper.
	/// mem_mask must be at least mask_width by mask_height.
	/// </summary>
	public void CreateZoneInfo(byte[][] mem_mask, int mask_width, int mask_height)
	{
		this.m_v_original = new byte[mask_width][];
		for (int i = 0; i < mask_width; i++)
		{
			this.m_v_original[i] = new byte[mask_height];
		}
		for (int i = 0; i < mask_width; i++)
		{
			for (int j = 0; j < mask_height; j++)
			{
				this.m_v_original[i][j] = mem_mask[i][j];
			}
		}
		MapInstance.m_find_way.init(mem_mask, mask_width, mask_height);
	}

	/// <summary>
	/// Copies into the existing array without reallocating, so AllocNewArray must already have
	/// sized it at least mask_width by mask_height. A null mask drops the area data.
	/// </summary>
	public void CreateAreaNoInfo(byte[][] mem_mask, int mask_width, int mask_height)
	{
		if (mem_mask == null)
		{
			this.m_area_no_info = null;
			QLog.LogError("mem_mask == null, set m_area_no_info = null", new object[0]);
		}
		else if (this.m_area_no_info != null)
		{
			for (int i = 0; i < mask_width; i++)
			{
				for (int j = 0; j < mask_height; j++)
				{
					this.m_area_no_info[i][j] = mem_mask[i][j];
				}
			}
		}
		else
		{
			QLog.LogError("m_area_no_info is null !", new object[0]);
		}
	}

	[DoNotToLua]
	public void AllocNewArray(int maxWidth, int maxHeight)
	{
		this.m_area_no_info = new byte[maxWidth][];
		for (int i = 0; i < maxWidth; i++)
		{
			this.m_area_no_info[i] = new byte[maxHeight];
		}
	}

	/// <summary>
	/// Returns 0 when no area data is loaded or when (x, y) is outside the array. The out-of-range
	/// case is also logged with the current scene id.
	/// </summary>
	public int GetAreaNoOfPosition(int x, int y)
	{
		if (this.m_area_no_info == null)
		{
			return 0;
		}
		int result;
		try
		{
			int areaNo = (int)this.m_area_no_info[x][y];
			result = areaNo;
		}
		catch (Exception ex)
		{
			QLog.LogError(string.Format("GetAreaNoOfPosition Error: mapid={0}, xPos={1}, yPos={2}, error= {3}", new object[]
			{
				TerrainHelper.GetInstance().GetCurrentSceneId(),
				x,
				y,
				ex.Message
			}), new object[0]);
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// With zone info off, it returns true and a two-point path, end first and then start.
	/// Otherwise it runs A* and, on success, reduces the path to inflection points using range.
	/// </summary>
	private bool FindWay(ref AStarPoint start, ref AStarPoint end, ref List<AStarPoint> inflex_vec, float range, bool use_orignal)
	{
		inflex_vec.Clear();
		if (!this.m_use_zone_info)
		{
			inflex_vec.Add(end);
			inflex_vec.Add(start);
			return true;
		}
		bool result = MapInstance.m_find_way.FindWay(start, end, use_orignal);
		if (result)
		{
			MapInstance.m_find_way.GenerateInflexPoint(ref inflex_vec, range);
		}
		return result;
	}

	public bool FindWay(Vector2 start, Vector2 end, float range, bool use_orignal = false)
	{
		AStarPoint startPoint = new AStarPoint((int)start.x, (int)start.y);
		AStarPoint endPoint = new AStarPoint((int)end.x, (int)end.y);
		this.resultPathList.Clear();
		bool found = this.FindWay(ref startPoint, ref endPoint, ref this.resultPathList, range, use_orignal);
		// A result with a single point is reported as not found, even when the search succeeded.
		if (this.resultPathList.Count == 1)
		{
			found = false;
		}
		return found;
	}

	public bool IsStraightLine(Vector2 start_point, Vector2 end_point, bool filterJump = false)
	{
		Vector2 delta = end_point - start_point;
		float magnitude = delta.magnitude;
        return HandleStraightLine(start_point, delta, magnitude, filterJump, ref mFindStraightEndPoint);
	}

	/// <summary>
	/// Walks from start_point along dir in 0.5 steps, clamping the last step to max_distance. It
	/// stops at the first blocked cell, or the first jump cell unless filterJump is set.
	/// last_valid_point gets the truncated cell of the previous sample, including on success.
	/// Example: start (2.3,1), dir (1,0), max 1.2 samples x 2.8, 3.3 and 3.5; if all are open it
	/// returns true with (3,1), taken from the 3.3 sample. With max_distance 0 or less, it returns
	/// the start cell.
	/// </summary>
	private bool HandleStraightLine(Vector2 start_point, Vector2 dir, float max_distance, bool filterJump, ref Vector2 last_valid_point)
	{
		float travelled = 0f;
		Vector2 previous = start_point;
		Vector2 current = start_point;
		Vector2 normalized = dir.normalized;
		while (travelled < max_distance)
		{
			previous = current;
			travelled += 0.5f;
			if (travelled >= max_distance)
			{
				travelled = max_distance;
			}
			Vector2 offset = normalized * travelled;
			current = start_point + offset;
			if (this.IsBlock((int)current.x, (int)current.y, false) || (!filterJump && this.IsJumpArea(current)))
			{
				last_valid_point.x = (float)((int)previous.x);
				last_valid_point.y = (float)((int)previous.y);
				return false;
			}
			int dx = (int)previous.x - (int)current.x;
			int dy = (int)previous.y - (int)current.y;
			if (dx < 0)
			{
				dx = -dx;
			}
			if (dy < 0)
			{
				dy = -dy;
			}
			// A 0.5 step changes each cell coordinate by at most one, so a sum of 2 means the line
			// crossed a cell corner. The move is refused when both side cells are blocked, or both
			// are jump cells. For example, stepping from cell (3,3) to (4,4) checks (3,4) and
			// (4,3).
			bool isDiagonal = dx + dy == 2;
			if (isDiagonal)
			{
				if ((this.IsBlock((int)previous.x, (int)current.y, false) && this.IsBlock((int)current.x, (int)previous.y, false)) || (!filterJump && this.IsJumpArea((int)previous.x, (int)current.y) && this.IsJumpArea((int)current.x, (int)previous.y)))
				{
					last_valid_point.x = (float)((int)previous.x);
					last_valid_point.y = (float)((int)previous.y);
					return false;
				}
			}
		}
		last_valid_point.x = (float)((int)previous.x);
		last_valid_point.y = (float)((int)previous.y);
		return true;
	}

	public Vector2 FindStraightEnd(Vector2 player_pos, Vector2 dir, float max_distance, bool filterJump = false)
	{
		// A zero direction returns the position exactly as given, not truncated to a cell.
		if (dir.x == 0f && dir.y == 0f)
		{
			return player_pos;
		}
		this.HandleStraightLine(player_pos, dir, max_distance, filterJump, ref mFindStraightEndPoint);
		return mFindStraightEndPoint;
	}

	public AStarPoint[] getPath()
	{
		AStarPoint[] path = this.resultPathList.ToArray();
		if (this.mPrintMap)
		{
			this.printPath(path);
		}
		return path;
	}

	/// <summary>
	/// Clearing a block does not force the cell open: it falls back to the loaded value, so cells
	/// whose loaded value has the block bit stay blocked.
	/// </summary>
	public bool SetBlock(Vector2 pos, bool flag)
	{
		if (MapInstance.m_find_way == null)
		{
			return false;
		}
		// Positions outside the A* grid return false before any array is indexed.
		if (pos.x < 0f || pos.x >= (float)MapInstance.m_find_way.m_mask_width || pos.y < 0f || pos.y >= (float)MapInstance.m_find_way.m_mask_height)
		{
			return false;
		}
		bool result = false;
		if (this.m_use_zone_info)
		{
			// Any loaded byte with the block bit set restores a block, whatever other bits it
			// carries.
			if (!flag)
			{
				flag = ((this.m_v_original[(int)pos.x][(int)pos.y] & SceneConfig.ZONE_TYPE_BLOCK) != 0);
			}
			result = MapInstance.m_find_way.SetBlock((int)pos.x, (int)pos.y, flag);
		}
		return result;
	}

	/// <summary>
	/// Follows the same steps as the single-point SetBlock: clearing falls back to the cell's
	/// loaded block bit.
	/// </summary>
	public bool SetGearBlock(Vector2 pos, bool flag)
	{
		if (MapInstance.m_find_way == null)
		{
			return false;
		}
		if (pos.x < 0f || pos.x >= (float)MapInstance.m_find_way.m_mask_width || pos.y < 0f || pos.y >= (float)MapInstance.m_find_way.m_mask_height)
		{
			return false;
		}
		bool result = false;
		if (this.m_use_zone_info)
		{
			if (!flag)
			{
				flag = ((this.m_v_original[(int)pos.x][(int)pos.y] & SceneConfig.ZONE_TYPE_BLOCK) != 0);
			}
			result = MapInstance.m_find_way.SetBlock((int)pos.x, (int)pos.y, flag);
		}
		return result;
	}

	/// <summary>
	/// Marks the segment from a to b by recursive halving. Each call marks the midpoint and
	/// recurses on both halves until a piece is shorter than 0.5 (squared length below 0.25), then
	/// marks that piece's start. A segment of length 2 ends up marked at points 0.25 apart.
	/// </summary>
	public void SetBlock(Vector2 a, Vector2 b, bool flag)
	{
		if ((a - b).sqrMagnitude < 0.25f)
		{
			this.SetGearBlock(a, flag);
		}
		else
		{
			Vector2 pos = a + (b - a) * 0.5f;
			this.SetGearBlock(pos, flag);
			this.SetBlock(a, pos, flag);
			this.SetBlock(pos, b, flag);
		}
	}

	/// <summary>
	/// Corners are taken in order a, b, c, d. The quad is split into four at its edge midpoints and
	/// centre, the centre being the midpoint of a and c, and each centre is marked. Splitting stops
	/// once the a-c diagonal is shorter than 0.5, and then the midpoint of edge ab is marked.
	/// </summary>
	public void SetBlock(Vector2 a, Vector2 b, Vector2 c, Vector2 d, bool flag)
	{
		if ((a - c).sqrMagnitude < 0.25f)
		{
			this.SetGearBlock(a + (b - a) * 0.5f, flag);
		}
		else
		{
			Vector2 center = a + (c - a) * 0.5f;
			Vector2 abMid = a + (b - a) * 0.5f;
			Vector2 bcMid = b + (c - b) * 0.5f;
			Vector2 cdMid = c + (d - c) * 0.5f;
			Vector2 daMid = d + (a - d) * 0.5f;
			this.SetGearBlock(center, flag);
			this.SetBlock(a, abMid, center, daMid, flag);
			this.SetBlock(abMid, b, bcMid, center, flag);
			this.SetBlock(center, bcMid, c, cdMid, flag);
			this.SetBlock(daMid, center, cdMid, d, flag);
		}
	}

	public bool IsBlock(Vector2 pos, bool use_original = false)
	{
		return this.IsBlock((int)pos.x, (int)pos.y, use_original);
	}

	/// <summary>
	/// A cell is blocked when its block bit is set, or when its obstruction bit is set while the
	/// helper's ObstructionAreaOpenBlock is on; SetObstructionAreaBlock switches that setting.
	/// use_original chooses which zone data the helper reads.
	/// </summary>
	public bool IsBlock(int x, int y, bool use_original = false)
	{
		byte zoneInfo = this.GetZoneInfo(x, y, use_original);
		return ((zoneInfo & SceneConfig.ZONE_TYPE_BLOCK) == 1 || ((zoneInfo & SceneConfig.ZONE_TYPE_OBSTRUCTION) != 0 && MapInstance.m_find_way.ObstructionAreaOpenBlock)) ? true : false;
	}

	public bool IsShadowArea(Vector2 pos)
	{
		byte zoneInfo = this.GetZoneInfo(pos, false);
		return (zoneInfo & SceneConfig.ZONE_TYPE_SHADOW) != 0;
	}

	public bool IsSafeArea(Vector2 pos)
	{
		byte zoneInfo = this.GetZoneInfo(pos, false);
		return (zoneInfo & SceneConfig.ZONE_TYPE_SAFE) != 0;
	}

	public bool IsFlyArea(Vector2 pos)
	{
		byte zoneInfo = this.GetZoneInfo(pos, false);
		return (zoneInfo & SceneConfig.ZONE_TYPE_FLY) != 0;
	}

	public bool IsJumpArea(Vector2 pos)
	{
		byte zoneInfo = this.GetZoneInfo(pos, false);
		return (zoneInfo & SceneConfig.ZONE_TYPE_JUMP) != 0;
	}

	private bool IsJumpArea(int x, int y)
	{
		byte zoneInfo = this.GetZoneInfo(x, y, false);
		return (zoneInfo & SceneConfig.ZONE_TYPE_JUMP) != 0;
	}

	/// <summary>
	/// special_type is cast to byte, so only its low eight bits are tested. Any overlap with the
	/// cell's flags returns true.
	/// </summary>
	public bool IsSpecialArea(Vector2 pos, int special_type)
	{
		return (this.GetZoneInfo(pos, false) & (byte)special_type) != 0;
	}

	public bool IsSwimArea(Vector2 pos)
	{
		byte zoneInfo = this.GetZoneInfo(pos, false);
		return (zoneInfo & SceneConfig.ZONE_TYPE_SWIM) != 0;
	}

	public bool IsObstructionArea(Vector2 pos)
	{
		byte zoneInfo = this.GetZoneInfo(pos, false);
		return (zoneInfo & SceneConfig.ZONE_TYPE_OBSTRUCTION) != 0;
	}

	public void SetObstructionAreaBlock(bool is_open = false)
	{
		MapInstance.m_find_way.ObstructionAreaOpenBlock = is_open;
	}

	private byte GetZoneInfo(Vector2 pos, bool use_original)
	{
		return this.GetZoneInfo((int)pos.x, (int)pos.y, use_original);
	}

	private byte GetZoneInfo(int x, int y, bool use_original)
	{
		return MapInstance.m_find_way.GetZoneInfo(x, y, use_original);
	}

	public void setPrintMap(bool is_print_map)
	{
		this.mPrintMap = is_print_map;
	}

	public int getPathLength()
	{
		return this.resultPathList.Count;
	}

	public bool canHitTerrain(float x, float y)
	{
		// Grid x and y map to world z and x at half scale: grid (10,4) casts at world x 2, z 5.
		// The line runs from height 500 down to -500 and tests the terrain layer only.
		MapInstance.mUpPoint.Set(y / 2f, 500f, x / 2f);
		MapInstance.mDownPoint.Set(y / 2f, -500f, x / 2f);
		return Physics.Linecast(MapInstance.mUpPoint, MapInstance.mDownPoint, 1 << CommonConst.TerrainLayer);
	}

	private void printPath(AStarPoint[] path)
	{
		// Keeps everything up to and including the last slash.
		string directory = this.mOutPutPathName.Substring(0, this.mOutPutPathName.LastIndexOf("/") + 1);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		FileStream stream = new FileStream(this.mOutPutPathName, FileMode.Append);
		StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
		char[][] grid = new char[MapInstance.m_find_way.m_mask_width][];
		for (int i = 0; i < MapInstance.m_find_way.m_mask_width; i++)
		{
			grid[i] = new char[MapInstance.m_find_way.m_mask_height];
		}
		for (int j = 0; j < MapInstance.m_find_way.m_mask_height; j++)
		{
			for (int k = 0; k < MapInstance.m_find_way.m_mask_width; k++)
			{
				Vector2 pos = new Vector2((float)k, (float)j);
				// Later tests override earlier ones: obstruction wins over safe, and safe wins
				// over block.
				grid[k][j] = ((!this.IsBlock(pos, false)) ? ' ' : 'X');
				if (this.IsSafeArea(pos))
				{
					grid[k][j] = 'S';
				}
				if (this.IsObstructionArea(pos))
				{
					grid[k][j] = 'B';
				}
			}
		}
		// Index 0 is drawn as 'E' and the last point as 'S', which matches FindWay's end-first
		// order. Each later point also fills the cells back toward its predecessor.
		for (int l = 0; l < path.Length; l++)
		{
			int x = path[l].x;
			int y = path[l].y;
			if (l == 0)
			{
				grid[x][y] = 'E';
			}
			else
			{
				if (l == path.Length - 1)
				{
					grid[x][y] = 'S';
				}
				else
				{
					grid[x][y] = 'R';
				}
				int prevX = path[l - 1].x;
				int prevY = path[l - 1].y;
				int stepX = prevX - x;
				int stepY = prevY - y;
				// Fills max(|dx|,|dy|) - 1 cells in a straight walk toward the previous point,
				// each axis moving by its sign. From (2,2) with previous point (5,2), it marks
				// (3,2) and (4,2).
				int steps = (Mathf.Abs(stepX) <= Mathf.Abs(stepY)) ? Mathf.Abs(stepY) : Mathf.Abs(stepX);
				if (stepX > 0)
				{
					stepX = 1;
				}
				else if (stepX < 0)
				{
					stepX = -1;
				}
				if (stepY > 0)
				{
					stepY = 1;
				}
				else if (stepY < 0)
				{
					stepY = -1;
				}
				int curX = x;
				int curY = y;
				for (int m = 0; m < steps - 1; m++)
				{
					curX += stepX;
					curY += stepY;
					grid[curX][curY] = 'R';
				}
			}
		}
		// Appends one text row per y, with columns in x order, so the file reads as the grid.
		for (int n = 0; n < MapInstance.m_find_way.m_mask_height; n++)
		{
			for (int col = 0; col < MapInstance.m_find_way.m_mask_width; col++)
			{
				streamWriter.Write(grid[col][n]);
			}
			streamWriter.Write(Environment.NewLine);
		}
		streamWriter.Close();
		stream.Close();
	}

	/// <summary>
	/// Only sets the name; printPath uses it on the next getPath call while printing is on.
	/// </summary>
	public void setOutPutPathName(AStarPoint start, AStarPoint end, int searchCount, string mapId)
	{
		this.mOutPutPathName = string.Format("findWayPath/outPath_x3d_original_{0}_{1}_({2},{3})_({4},{5}).txt", new object[]
		{
			mapId,
			searchCount,
			start.x,
			start.y,
			end.x,
			end.y
		});
	}

	[DoNotToLua]
	public void OnDestroy()
	{
		MapInstance.mDijAsync.OnDestroy();
		MapInstance.mDijAsync = null;
	}
}
