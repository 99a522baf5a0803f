using System;
using System.Collections.Generic;

/// <summary>A cell of the map's zone grid, as a path point.</summary>
public class AStarPoint
{
    public int x;
    public int y;

    public AStarPoint()
    {
    }

    public AStarPoint(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    public override string ToString()
    {
        return string.Format("({0},{1})", x, y);
    }
}

/// <summary>
/// A* over the zone grid of the current map (bytes indexed [x][y], bits as in SceneConfig).
/// The loaded mask is kept as given; SetBlock edits a working copy, which searches use unless
/// they ask for the original. Moves go to the 8 neighbours (cost 10 straight, 14 diagonal); a
/// diagonal step is refused when both cells beside it block, as MapInstance's straight-line walk
/// does. The search nodes are PointInfo: g, h, Parent, dir (step direction, 255 = not reached)
/// and block (closed).
/// </summary>
public class AStarFindPath
{
    public int m_mask_width;
    public int m_mask_height;
    /// <summary>When true, obstruction cells block like block cells.</summary>
    public bool ObstructionAreaOpenBlock;

    private const byte DIR_NONE = 255;
    private const byte DIR_START = 8;
    private static readonly int[] DX = { 1, -1, 0, 0, 1, 1, -1, -1 };
    private static readonly int[] DY = { 0, 0, 1, -1, 1, -1, 1, -1 };

    private byte[][] m_original;
    private byte[][] m_current;
    private PointInfo[][] m_nodes;
    private int m_alloc_width;
    private int m_alloc_height;
    private readonly List<PointInfo> m_touched = new List<PointInfo>();
    private readonly Navigation.BinaryHeap<OpenNode> m_open = new Navigation.BinaryHeap<OpenNode>(256);
    private PointInfo m_found_end;

    private struct OpenNode : IComparable<OpenNode>
    {
        public int f;
        public int g;
        public PointInfo node;

        public int CompareTo(OpenNode other)
        {
            if (f != other.f)
            {
                return f < other.f ? -1 : 1;
            }
            // Equal f: the one nearer the goal (larger g) first.
            return other.g.CompareTo(g);
        }
    }

    /// <summary>Reserves the buffers for maps up to this size, so later maps reuse them.</summary>
    public void SetMaxMapSize(int maxWidth, int maxHeight)
    {
        Allocate(maxWidth, maxHeight);
    }

    /// <summary>Takes the zone mask of a new map; earlier SetBlock edits are dropped.</summary>
    public void init(byte[][] mem_mask, int mask_width, int mask_height)
    {
        ClearSearch();
        m_found_end = null;
        m_original = mem_mask;
        m_mask_width = mask_width;
        m_mask_height = mask_height;
        Allocate(mask_width, mask_height);
        for (int i = 0; i < mask_width; i++)
        {
            Array.Copy(mem_mask[i], m_current[i], mask_height);
        }
    }

    /// <summary>Zone bits of a cell; cells outside the map (or before init) read as block.</summary>
    public byte GetZoneInfo(int x, int y, bool use_original)
    {
        if (m_original == null || x < 0 || y < 0 || x >= m_mask_width || y >= m_mask_height)
        {
            return SceneConfig.ZONE_TYPE_BLOCK;
        }
        return use_original ? m_original[x][y] : m_current[x][y];
    }

    /// <summary>Sets or clears the block bit of a cell in the working copy.</summary>
    public bool SetBlock(int x, int y, bool flag)
    {
        if (m_current == null || x < 0 || y < 0 || x >= m_mask_width || y >= m_mask_height)
        {
            return false;
        }
        if (flag)
        {
            m_current[x][y] |= SceneConfig.ZONE_TYPE_BLOCK;
        }
        else
        {
            m_current[x][y] &= (byte)~SceneConfig.ZONE_TYPE_BLOCK;
        }
        return true;
    }

    public bool IsBlock(int x, int y, bool use_original)
    {
        byte zone = GetZoneInfo(x, y, use_original);
        return (zone & SceneConfig.ZONE_TYPE_BLOCK) != 0
            || ((zone & SceneConfig.ZONE_TYPE_OBSTRUCTION) != 0 && ObstructionAreaOpenBlock);
    }

    /// <summary>
    /// Searches a path from start to end; on success GenerateInflexPoint reads it. A blocked or
    /// outside end fails; the start cell itself may be blocked.
    /// </summary>
    public bool FindWay(AStarPoint start, AStarPoint end, bool use_original)
    {
        ClearSearch();
        m_found_end = null;
        if (m_original == null || start == null || end == null || !Inside(start.x, start.y) || !Inside(end.x, end.y)
            || IsBlock(end.x, end.y, use_original))
        {
            return false;
        }

        PointInfo startNode = Node(start.x, start.y);
        PointInfo endNode = Node(end.x, end.y);
        startNode.g = 0;
        startNode.h = Heuristic(start.x, start.y, end.x, end.y);
        startNode.dir = DIR_START;
        m_touched.Add(startNode);
        Push(startNode);

        OpenNode top = default(OpenNode);
        while (m_open.Front(ref top))
        {
            m_open.Remove();
            PointInfo cur = top.node;
            if (cur.block || top.g != cur.g)
            {
                continue;   // closed already, or a stale entry
            }
            cur.block = true;
            if (cur == endNode)
            {
                m_found_end = endNode;
                m_open.Clear();
                return true;
            }

            for (int d = 0; d < 8; d++)
            {
                int nx = cur.x + DX[d];
                int ny = cur.y + DY[d];
                if (!Inside(nx, ny) || IsBlock(nx, ny, use_original))
                {
                    continue;
                }
                if (d >= 4 && IsBlock(cur.x + DX[d], cur.y, use_original) && IsBlock(cur.x, cur.y + DY[d], use_original))
                {
                    continue;
                }
                PointInfo next = Node(nx, ny);
                if (next.block)
                {
                    continue;
                }
                int g = cur.g + (d < 4 ? 10 : 14);
                if (next.dir == DIR_NONE)
                {
                    m_touched.Add(next);
                    next.h = Heuristic(nx, ny, end.x, end.y);
                }
                else if (g >= next.g)
                {
                    continue;
                }
                next.g = g;
                next.dir = (byte)d;
                next.Parent = cur;
                Push(next);
            }
        }
        return false;
    }

    /// <summary>
    /// The turning points of the last path found, from the end back to the start. With a range,
    /// the part of the path within range of the end is cut off: the path then ends at the first
    /// cell (coming from the start) that is within range.
    /// </summary>
    public void GenerateInflexPoint(ref List<AStarPoint> inflex_vec, float range)
    {
        if (inflex_vec == null)
        {
            inflex_vec = new List<AStarPoint>();
        }
        inflex_vec.Clear();
        if (m_found_end == null)
        {
            return;
        }

        PointInfo node = m_found_end;
        inflex_vec.Add(new AStarPoint(node.x, node.y));
        byte stepDir = node.dir;
        node = node.Parent;
        while (node != null)
        {
            if (node.Parent == null || node.dir != stepDir)
            {
                inflex_vec.Add(new AStarPoint(node.x, node.y));
            }
            stepDir = node.dir;
            node = node.Parent;
        }

        if (range > 0f && inflex_vec.Count > 1)
        {
            AStarPoint end = inflex_vec[0];
            int k = 1;
            while (k < inflex_vec.Count && Distance(inflex_vec[k], end) <= range)
            {
                k++;
            }
            if (k == inflex_vec.Count)
            {
                // The whole path lies within range: only the start is left.
                AStarPoint startPoint = inflex_vec[k - 1];
                inflex_vec.Clear();
                inflex_vec.Add(startPoint);
                return;
            }
            // Walk the straight segment from point k toward point k-1 to the first cell in range.
            AStarPoint from = inflex_vec[k];
            AStarPoint to = inflex_vec[k - 1];
            int sx = Math.Sign(to.x - from.x);
            int sy = Math.Sign(to.y - from.y);
            int cx = from.x;
            int cy = from.y;
            while ((cx != to.x || cy != to.y) && Distance(cx, cy, end) > range)
            {
                if (cx != to.x) cx += sx;
                if (cy != to.y) cy += sy;
            }
            inflex_vec.RemoveRange(0, k);
            inflex_vec.Insert(0, new AStarPoint(cx, cy));
        }
    }

    private bool Inside(int x, int y)
    {
        return x >= 0 && y >= 0 && x < m_mask_width && y < m_mask_height;
    }

    private static int Heuristic(int x, int y, int ex, int ey)
    {
        int dx = Math.Abs(x - ex);
        int dy = Math.Abs(y - ey);
        return 10 * Math.Max(dx, dy) + 4 * Math.Min(dx, dy);
    }

    private static float Distance(AStarPoint a, AStarPoint b)
    {
        return Distance(a.x, a.y, b);
    }

    private static float Distance(int x, int y, AStarPoint b)
    {
        float dx = x - b.x;
        float dy = y - b.y;
        return (float)Math.Sqrt(dx * dx + dy * dy);
    }

    private void Push(PointInfo node)
    {
        OpenNode entry = new OpenNode { f = node.g + node.h, g = node.g, node = node };
        m_open.Add(ref entry);
    }

    private PointInfo Node(int x, int y)
    {
        PointInfo node = m_nodes[x][y];
        if (node == null)
        {
            node = new PointInfo(x, y);
            node.reset();
            m_nodes[x][y] = node;
        }
        return node;
    }

    private void ClearSearch()
    {
        for (int i = 0; i < m_touched.Count; i++)
        {
            m_touched[i].reset();
        }
        m_touched.Clear();
        m_open.Clear();
    }

    private void Allocate(int width, int height)
    {
        if (m_current != null && width <= m_alloc_width && height <= m_alloc_height)
        {
            return;
        }
        ClearSearch();
        m_found_end = null;
        byte[][] old = m_current;
        m_alloc_width = Math.Max(width, m_alloc_width);
        m_alloc_height = Math.Max(height, m_alloc_height);
        m_current = new byte[m_alloc_width][];
        m_nodes = new PointInfo[m_alloc_width][];
        for (int i = 0; i < m_alloc_width; i++)
        {
            m_current[i] = new byte[m_alloc_height];
            m_nodes[i] = new PointInfo[m_alloc_height];
            if (old != null && i < old.Length)
            {
                // A larger reservation keeps the loaded map and its SetBlock edits.
                Array.Copy(old[i], m_current[i], old[i].Length);
            }
        }
    }
}
